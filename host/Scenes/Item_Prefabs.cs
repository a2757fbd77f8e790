using UnityEngine;

// The item prefabs of the project (55 swords, shields and armors), shared by every scene that holds
// Sword_Item / Shield_Item / Armor_Item. Made once and kept across scenes.
public static class Item_Prefabs {

	static GameObject[] swords, shields, armors;

	public static GameObject[] Swords { get { Build (); return swords; } }
	public static GameObject[] Shields { get { Build (); return shields; } }
	public static GameObject[] Armors { get { Build (); return armors; } }

	// Weapon sort of No_1..No_55, as Player_AttackTable_Script reads it from the sword number.
	static readonly int[] Spear = { 6, 7, 11, 13, 18, 19, 20, 28, 33, 34, 40, 43, 44, 46, 50, 52, 54 };
	static readonly int[] Ax = { 4, 5, 9, 12, 16, 17, 25, 27, 29, 31, 32, 36, 39, 42, 47, 48, 49, 53 };

	static void Build () {
		if (swords != null) return;
		Sprite sprite = Kit.Asset<Sprite> ("Item_Sprite");
		swords = Kit.Array_Of (55, k => Make (WeaponType.Sword, k, 10 + 5 * k, 80, 3 + k / 5, sprite));
		shields = Kit.Array_Of (55, k => Make (WeaponType.Shield, k, 50 + 10 * k, 1 + k / 5, 3 + k / 5, sprite));
		armors = Kit.Array_Of (55, k => Make (WeaponType.Armor, k, 200 + 20 * k, 5 + k, 5 + k / 5, sprite));
	}

	static GameObject Make (WeaponType type, int k, int stat_1, int stat_2, int weight, Sprite sprite) {
		GameObject go = Engine.Prefab (type + "_No_" + (k + 1));
		Object.DontDestroyOnLoad (go);
		Item item = go.AddComponent<Item> ();
		item.Type = type;
		item.Sort = System.Array.IndexOf (Spear, k + 1) >= 0 ? WeaponSort.Spear : System.Array.IndexOf (Ax, k + 1) >= 0 ? WeaponSort.Ax : WeaponSort.Sword;
		item.Name = (WeaponName)k;
		item.Clear_Min_Stage = k;
		item.spriteNeutral = sprite;
		item.Common_Stat_1 = stat_1;
		item.Common_Stat_2 = stat_2;
		item.Common_Weight = weight;
		item.Stage_1 = "Stage " + (k + 1);
		item.Stage_2 = string.Empty;
		item.Stage_3 = string.Empty;
		item.Hammer = 1 + k / 11;
		item.Item_Value_Keyin ();
		return go;
	}
}
