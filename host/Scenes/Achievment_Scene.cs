using UnityEngine;
using UnityEngine.UI;

// KillBoss2_Achievment: the 44 achievement rows, the trophy total, the profile that pays rewards, the door.
public static class Achievment_Scene {
	public static void Build () {
		Profile_Panel profile = Main_Scene.Profile ();

		GameObject root = Kit.Obj ("Achievment_Manager");
		Achievment_Manager manager = Kit.Add<Achievment_Manager> (root);
		// the rows go under child(0) / "General"
		GameObject list = Kit.Obj ("Achievment_List", root.transform);
		Kit.Obj ("General", list.transform);

		GameObject door = ItemStore_Scene.Door (manager, root.transform, profile);
		manager.Profile_Panel = profile;
		manager.AchievmentPrefab = Main_Scene.Achievment_Row_Prefab ();
		manager.Reward_Image = new Sprite[4];
		Kit.Fill (manager, "Achiev_Mark", 4, "Achiev_Trophy", 2, "Gauge_Image", 3);
		Kit.Cover (door);
	}
}
