/*
 * Builds the hub scene in code. One door and one popup set are made first and shared, then the
 * profile, two scrolling map views, the stage detail, 21 stage slots, the scene buttons, a
 * disabled achievement manager and the Main_Manager that ties them together. door_fields carries
 * the door, its Animator and the loading text as name/value pairs, so every component wired with
 * it points at the same door. Kit.Fill runs on each component after its fields are set, and the
 * popup and then the door are covered last.
 */
using UnityEngine;
using UnityEngine.UI;

// KillBoss2_Main, the hub: profile, world map with the 21 stage slots, stage detail, scene buttons, popups, door.
public static class Main_Scene {
	public static void Build () {
		Transform canvas = Kit.Obj ("Canvas").transform;

		// Door and loading tip, shared by every script that leaves the hub.
		GameObject door = Kit.Obj ("Door_Obj", canvas);
		Animator door_ani = Kit.Add<Animator> (door);
		Text loading = Kit.Text ("Loading_Text", door.transform);
		// Alternating field names and values for Kit.Wire, reused for the stage detail, the scene
		// buttons and Main_Manager.
		object[] door_fields = { "Door_Obj", door, "Door_Ani", door_ani, "Loading_Text", loading };

		// Popups: the quit / notice panel; Popup_Script closes it.
		GameObject popup = Kit.Obj ("Popup_Obj", canvas, false);
		Popup_Script popup_script = Kit.Add<Popup_Script> (popup);
		GameObject purchase = Kit.Obj ("Purchase_Popup", popup.transform, false);
		Text purchase_text = Kit.Text ("Purchase_Text", purchase.transform);
		Button yes = Kit.Button ("Buy_Button", purchase.transform, popup_script, "Popup_panel_off");
		Button no = Kit.Button ("No_Button", purchase.transform, popup_script, "Popup_panel_off");
		Text yes_text = Kit.Text ("Yes_Text", yes.transform), no_text = Kit.Text ("No_Text", no.transform);
		// Both buttons get a Popup_YesNo that knows both texts; Comment is "Yes" only on the yes
		// button, found by comparing references.
		foreach (Button b in new[] { yes, no }) {
			Popup_YesNo yes_no = Kit.Add<Popup_YesNo> (b.gameObject);
			yes_no.Comment = b == yes ? "Yes" : "No";
			yes_no.Purchase_Yes_Text = yes_text;
			yes_no.Purchase_No_Text = no_text;
			Kit.Fill (yes_no);
		}
		GameObject notice = Kit.Obj ("Notice_Popup", popup.transform, false);
		Text notice_text = Kit.Text ("Notice_Text", notice.transform);
		Kit.Button ("Ok_Button", notice.transform, popup_script, "Popup_panel_off");
		popup_script.Popup_Panel = popup;
		popup_script.Purchase_Popup = purchase;
		popup_script.Notice_Popup = notice;
		Kit.Fill (popup_script);

		// Here the profile is parented under the canvas, unlike the other scenes, which call
		// Profile with no parent.
		Profile_Panel profile = Profile (canvas);

		Kit.Fill (Kit.Add<Main_Center_UIBox> (Kit.Obj ("Main_Center_UIBox", canvas)));

		// World map: two scroll views, the nine backgrounds' and the stage slots', moved together by a finger.
		GameObject map_bg = Map_View ("Main_Scroll_Coordinate_BG", canvas);
		GameObject map_sb = Map_View ("Main_Scroll_Coordinate_SB", canvas);

		// Kit.Fill hands back the Main_UnityAds, which the stage detail and its ad button then
		// use.
		Main_UnityAds ads = Kit.Fill (Kit.Add<Main_UnityAds> (Kit.Obj ("Main_UnityAds", canvas)));

		// Stage detail, opened by a stage slot.
		GameObject stage_box = Kit.Obj ("Stage_Box", canvas, false);
		Main_StageDetail_Manager detail = Kit.Add<Main_StageDetail_Manager> (Kit.Obj ("Stage_Detail", stage_box.transform));
		Kit.Button ("Stage_Level_Easy", detail.transform, detail, "Stage_Level_Easy");
		detail.Normal_Button = Kit.Button ("Stage_Level_Normal", detail.transform, detail, "Stage_Level_Normal").gameObject;
		detail.Hard_Button = Kit.Button ("Stage_Level_Hard", detail.transform, detail, "Stage_Level_Hard").gameObject;
		detail.PlayStart_Button = Kit.Button ("Move_Play_Stage", detail.transform, detail, "Move_Play_Stage");
		detail.PlayBack_Button = Kit.Button ("Main_StageDetail_Off", detail.transform, detail, "Main_StageDetail_Off");
		Kit.Button ("Unity_Ads_Start", detail.transform, ads, "Unity_Ads_Start");
		detail.Profile_Panel = profile;
		detail.Main_UnityAds = ads;
		detail.Main_Scroll_Coordinate = map_bg;
		detail.Popup_Obj = popup;
		detail.Notice_Popup = notice;
		detail.Notice_Text = notice_text;
		Kit.Wire (detail, door_fields);
		Kit.Fill (detail);

		// n runs from 1 to 21 and goes straight into names and table lookups: for n = 3 the slot
		// is Stage_3 and loads KillBoss2_Play_Stage3.
		for (int n = 1; n <= 21; n++) {
			Main_StageSlot slot = Kit.Add<Main_StageSlot> (Kit.Button ("Stage_" + n, map_sb.transform, null, null).gameObject);
			Transform stars = Kit.Obj ("Star_Box", slot.transform).transform;
			foreach (string star in new[] { "Easy_Star", "Normal_Star", "Hard_Star" }) Kit.Add<Image> (Kit.Obj (star, stars));
			slot.Stage_Box = stage_box;
			slot.Stage_Number = n;
			slot.Stage_LoadLevel = "KillBoss2_Play_Stage" + n;
			// Boss health is stored as text while defense stays an int; both are read from
			// Stage_Table for this stage number.
			slot.Boss_Health_String = Stage_Table.Boss_Health (n).ToString ();
			slot.Boss_Defense_int = Stage_Table.Boss_Defense (n);
			Kit.Fill (slot);
		}

		// Buttons to the other screens.
		Main_Scene_Button scene_button = Kit.Add<Main_Scene_Button> (Kit.Obj ("Main_Scene_Button", canvas));
		// Each button name is also the name of the Main_Scene_Button method it calls.
		foreach (string move in new[] { "Move_Inventory", "Move_Characteristic", "Move_ItemStore", "Move_CashStore", "Move_Achievment" })
			Kit.Button (move, scene_button.transform, scene_button, move);
		scene_button.Profile_Panel = profile;
		Kit.Wire (scene_button, door_fields);
		scene_button.Main_Scroll_Coordinate = map_bg;
		Kit.Fill (scene_button);

		// Achievement rows are read here through the achievement scene's manager, kept disabled.
		Achievment_Manager achievment = Kit.Add<Achievment_Manager> (Kit.Obj ("Achievment_Manager", canvas, false));
		achievment.Profile_Panel = profile;
		achievment.AchievmentPrefab = Achievment_Row_Prefab ();
		// An array of four null sprites; no images are assigned here.
		achievment.Reward_Image = new Sprite[4];
		Kit.Fill (achievment);

		Main_Manager manager = Kit.Add<Main_Manager> (Kit.Obj ("Main_Manager", canvas));
		manager.Achievment_Manager = achievment;
		// Both markers are plain texts reading "!", kept as GameObjects.
		manager.Achievment_Point = Kit.Text ("Achievment_Point", canvas, "!").gameObject;
		manager.Masteries_Point = Kit.Text ("Masteries_Point", canvas, "!").gameObject;
		manager.Achiev_Instantiate = Kit.Array_Of (3, Achiev_Toast_Prefab);
		manager.Achiev_Parent = Kit.Obj ("Achiev_Parent", canvas);
		manager.Naver_Cafe = Kit.Button ("Naver_Cafe", manager.transform, manager, "Naver_Cafe_Button").gameObject;
		Kit.Text ("Naver_Cafe_Text", manager.Naver_Cafe.transform);
		manager.Main_Scroll_Coordinate_BG = map_bg;
		manager.Main_Bg_Obj = Kit.Array_Of (9, i => Kit.Obj ("Main_Bg_Obj_" + i, map_bg.transform, false));
		// Lays the nine backgrounds one view width apart around the content's middle. i = 0 gives
		// x = -5120, i = 4 gives 0 and i = 8 gives 5120, spanning the 9 * 1280 width that Map_View
		// sets.
		for (int i = 0; i < 9; i++) manager.Main_Bg_Obj[i].transform.localPosition = new Vector3 (1280 * i - 5120, 0, 0);
		manager.Main_Scroll_Coordinate_SB = map_sb;
		manager.Popup_Obj = popup;
		manager.Purchase_Popup = purchase;
		manager.Notice_Popup = notice;
		manager.Purchase_Text = purchase_text;
		manager.Notice_Text = notice_text;
		Kit.Wire (manager, door_fields);
		manager.Main_Audio_Prefab = Engine.Prefab ("Main_Audio");
		Kit.Add<AudioSource> (manager.Main_Audio_Prefab);
		Kit.Button ("Exit_Killboss", manager.transform, manager, "Exit_Killboss");
		Kit.Fill (manager);

		// over the hub: the popup, then the door
		Kit.Cover (popup);
		Kit.Cover (door);
	}

	// A view of the screen's width whose content, nine backgrounds wide, scrolls sideways.
	static GameObject Map_View (string content, Transform canvas) {
		// The view is fixed at 1280 by 720 and its content is nine times as wide. The content, not
		// the view, is returned, so callers parent the backgrounds and stage slots inside the
		// scrolled area.
		ScrollRect view = Kit.Add<ScrollRect> (Kit.Obj (content + "_View", canvas));
		((RectTransform)view.transform).sizeDelta = new Vector2 (1280, 720);
		view.content = (RectTransform)Kit.Obj (content, view.transform).transform;
		view.content.sizeDelta = new Vector2 (9 * 1280, 720);
		return view.content.gameObject;
	}

	// The profile every scene shows and pays through: stats box, currencies, activity, and the points floating texts rise from.
	public static Profile_Panel Profile (Transform parent = null) {
		Profile_Panel profile = Kit.Add<Profile_Panel> (Kit.Obj ("Profile_Panel", parent));
		profile.Profile_Detailbox = Kit.Obj ("Profile_Detailbox", profile.transform);
		// Each name is looked up by reflection on Profile_Panel, so it must match a public
		// instance field exactly; a missing name makes GetField return null and SetValue throw.
		foreach (string stat in new[] { "AtkPower_Text", "AtkSpeed_Text", "Shield_Text", "Repair_Text", "Fitness_Text", "Defense_Text", "MoveSpeed_Text", "Weight_Text" })
			typeof (Profile_Panel).GetField (stat).SetValue (profile, Kit.Text (stat, profile.Profile_Detailbox.transform));
		profile.Gold_Point = Kit.Obj ("Gold_Point", profile.transform);
		profile.Dia_Point = Kit.Obj ("Dia_Point", profile.transform);
		profile.Activity_Point = Kit.Obj ("Activity_Point", profile.transform);
		profile.Cash_Activity_Point = Kit.Obj ("Cash_Activity_Point", profile.transform);
		profile.Star_Point = Kit.Obj ("Star_Point", profile.transform);
		profile.Text_Prefab = Engine.Prefab ("Text_Prefab");
		Kit.Add<Text> (profile.Text_Prefab);
		Kit.Add<Outline> (profile.Text_Prefab);
		Kit.Add<Profile_Text_Prefab> (profile.Text_Prefab);
		Kit.Button ("Profile_Stat_Onoff", profile.transform, profile, "Profile_Stat_Onoff");
		Kit.Fill (profile, "Player_Sprite", 55);
		return profile;
	}

	// A row of the achievement list: child 0 is the mark with the title under it (the hub's toasts copy both).
	public static GameObject Achievment_Row_Prefab () {
		GameObject row = Engine.Prefab ("Achievment_Slot");
		Achievment_Slot slot = Kit.Add<Achievment_Slot> (row);
		slot.Achiev_Mark = Kit.Add<Image> (Kit.Obj ("Achiev_Mark", row.transform));
		// The title is a child of the mark, so the mark's subtree holds both.
		slot.Achiev_Title = Kit.Text ("Achiev_Title", slot.Achiev_Mark.transform);
		Kit.Fill (slot);
		return row;
	}

	// A toast for a reward waiting: fades in and out under Achiev_Parent.
	static GameObject Achiev_Toast_Prefab (int i) {
		// Every toast starts invisible: its layout element and audio are disabled and its alpha is
		// zero.
		GameObject toast = Engine.Prefab ("Achiev_Toast_" + i);
		Kit.Add<LayoutElement> (toast).enabled = false;
		Kit.Add<AudioSource> (toast).enabled = false;
		Kit.Add<CanvasGroup> (toast).alpha = 0;
		// The title sits under the mark image, the same mark-then-title nesting as the achievement
		// row.
		Kit.Text ("Achiev_Toast_Title", Kit.Add<Image> (Kit.Obj ("Achiev_Toast_Mark", toast.transform)).transform);
		return toast;
	}
}
