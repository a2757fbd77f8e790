/*
 * Builds the masteries screen in code: a manager on a canvas with improve, undo and reset buttons,
 * three trees of ten slot buttons made from the tables below, and a door. Tree turns each table
 * row into a Character_Slot and links the tree's non-skill slots into one chain through
 * LowSlot_Obj. It returns the buttons for the manager's tree fields. Build sets every manager
 * field before calling Kit.Fill, then covers the screen with the door.
 */
using UnityEngine;
using UnityEngine.UI;

// KillBoss2_Characteristic: the masteries book, three trees of ten slots.
public static class Characteristic_Scene {

	// Per slot: title, Max_Point, Init_Value, Puls_Value, NeedMin_TypeStar, skill. In String_Keyin's order.
	// Slots other than skills hang one below the other; skills stand alone, gated by type points.
	static readonly object[][] Strength = {
		new object[] { "Light weight", 5, 13, 1, 0, false },
		new object[] { "Reinforcement", 5, 0, 2, 0, false },
		new object[] { "Stamina", 5, 0, 20, 0, false },
		new object[] { "Attack of beginner", 5, 100, 20, 5, true },
		new object[] { "Catalyst", 5, 30, 5, 0, false },
		new object[] { "Vitality", 5, 10, 5, 10, true },
		new object[] { "Active", 5, 0, 2, 0, false },
		new object[] { "Custom made", 5, 0, 2, 0, false },
		new object[] { "Life and death", 5, 0, 2, 0, false },
		new object[] { "Muscular strength", 5, 0, 2, 0, false },
	};
	static readonly object[][] Agility = {
		new object[] { "Iron jail", 5, 0, 5, 0, false },
		new object[] { "Solidity", 5, 0, 1, 0, false },
		new object[] { "Double pace", 5, 0, 5, 0, false },
		new object[] { "Fusillade", 5, 0, 2, 0, false },
		new object[] { "Loneliness and confusion", 5, 3, 1, 5, true },
		new object[] { "Repair", 5, 0, 1, 0, false },
		new object[] { "Repetition", 5, 0, 1, 0, false },
		new object[] { "Recovery of steel", 5, 3, 1, 10, true },
		new object[] { "Afterimage", 5, 0, 1, 0, false },
		new object[] { "Transcendence", 5, 0, 2, 0, false },
	};
	static readonly object[][] Luck = {
		new object[] { "More", 5, 0, 5, 0, false },
		new object[] { "Penetration", 5, 0, 2, 0, false },
		new object[] { "Evade", 5, 0, 2, 0, false },
		new object[] { "Traces of blood", 5, 3, 1, 5, true },
		new object[] { "Autogenous", 5, 0, 1, 0, false },
		new object[] { "Lucky dream", 5, 0, 5, 0, false },
		new object[] { "Fatal blow", 5, 150, 10, 0, false },
		new object[] { "Detection", 5, 0, 1, 0, false },
		new object[] { "Understanding", 5, 0, 2, 0, false },
		new object[] { "Shadow in the heavens", 5, 10, 5, 10, true },
	};

	public static void Build () {
		GameObject profile = Main_Scene.Profile ().gameObject;
		GameObject canvas = Kit.Obj ("Canvas");

		Character_Manager manager = Kit.Add<Character_Manager> (Kit.Obj ("Character_Manager", canvas.transform));
		Transform m = manager.transform;
		manager.Profile_Panel = profile;
		manager.Slot_Sprite = Kit.Obj ("Slot_Sprite", m);
		Kit.Add<Image> (manager.Slot_Sprite);

		Button improve = Kit.Button ("Imporve_Button", m, manager, "Imporve_Button");
		manager.Improve_Text = Kit.Text ("Improve_Text", improve.transform);
		Button undo = Kit.Button ("Undo_Button", m, manager, "Undo_Button");
		manager.UndoButton = undo.gameObject;
		manager.Undo_Text = Kit.Text ("Undo_Text", undo.transform);
		Button reset = Kit.Button ("Reset_Button", m, manager, "Reset_Button");
		manager.Reset_Text = Kit.Text ("Reset_Text", reset.transform);

		manager.Strength_Obj = Tree ("STRENGTH", Strength, manager, profile);
		manager.Agility_Obj = Tree ("AGILITY", Agility, manager, profile);
		manager.Luck_Obj = Tree ("LUCK", Luck, manager, profile);

		// Door over the screen while the scene opens and leaves, and the way back to the hub through it
		GameObject door = ItemStore_Scene.Door (manager, canvas.transform, profile.GetComponent<Profile_Panel> (), true);

		Kit.Fill (manager);
		Kit.Cover (door);
	}

	static GameObject[] Tree (string type, object[][] slots, Character_Manager manager, GameObject profile) {
		Transform parent = Kit.Obj (type, manager.transform).transform;
		GameObject[] objs = new GameObject[slots.Length];
		Character_Slot upper = null;
		// Walks the rows in order while upper holds the last non-skill slot seen. For Strength the
		// chain runs through rows 0, 1, 2, 4, 6, 7, 8 and 9, skipping the skill rows 3 and 5, and
		// row 9 ends with no LowSlot_Obj.
		for (int i = 0; i < slots.Length; i++) {
			object[] v = slots[i];
			Button b = Kit.Button ((string)v[0], parent, null, null);
			Character_Slot s = Kit.Add<Character_Slot> (b.gameObject);
			// The click goes to the slot's own SlotDetail_Button, stored as a persistent listener
			// on that component.
			b.onClick.AddPersistentListener (s, "SlotDetail_Button");
			s.Charac_Title = (string)v[0];
			s.Charac_Type = type;
			s.Max_Point = (int)v[1];
			s.Init_Value = (int)v[2];
			s.Puls_Value = (int)v[3];
			s.NeedMin_TypeStar = (int)v[4];
			s.Skill_Activity = (bool)v[5];
			s.Character_Manager = manager.gameObject;
			s.Profile_Panel = profile;
			// The point display starts inactive; its text is named after the title, so the names
			// differ across the rows of a tree.
			s.CurrentPoint_Obj = Kit.Obj ("CurrentPoint_Obj", b.transform, false);
			s.CurrentPoint_Text = Kit.Text (s.Charac_Title + " Point", s.CurrentPoint_Obj.transform);
			s.Improve_Link = Kit.Obj ("Improve_Link", b.transform);
			Kit.Add<Image> (s.Improve_Link);
			s.Base_Image = Kit.Asset<Sprite> ("Base_Image");
			s.Entire_Button_Sound = Kit.Asset<AudioClip> ("Entire_Button_Sound");
			Kit.Add<AudioSource> (b.gameObject);
			// LowSlot_Obj stays empty at the end of a chain, so these slots are not Filled
			if (s.Skill_Activity || upper == null) s.Enable_HighCheck = true;
			// Skill slots are left out of the chain and never become upper, so a skill row between
			// two plain rows doesn't break their link.
			if (!s.Skill_Activity) {
				if (upper != null) upper.LowSlot_Obj = b.gameObject;
				upper = s;
			}
			objs[i] = b.gameObject;
		}
		return objs;
	}
}
