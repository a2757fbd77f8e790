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

		GameObject door = Kit.Obj ("Door_Obj", root.transform, false);
		manager.Door_Obj = door;
		manager.Door_Ani = Kit.Add<Animator> (door);
		manager.Loading_Text = Kit.Text ("Loading_Text", door.transform);

		manager.Profile_Panel = profile;
		manager.AchievmentPrefab = Main_Scene.Achievment_Row_Prefab ();
		manager.Reward_Image = new Sprite[4];
		Kit.Fill (manager, "Achiev_Mark", 4, "Achiev_Trophy", 2, "Gauge_Image", 3);

		// back to the hub
		Main_Scene_Button back = Kit.Add<Main_Scene_Button> (Kit.Obj ("Main_Scene_Button"));
		back.Profile_Panel = profile;
		back.Door_Obj = door;
		back.Door_Ani = manager.Door_Ani;
		back.Loading_Text = manager.Loading_Text;
		Kit.Button ("Move_Main", back.transform, back, "Move_Main");
		Kit.Fill (back);
	}
}
