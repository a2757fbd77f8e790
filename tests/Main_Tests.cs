/*
 * Tests for the hub scene that boot the game through Play, seed save keys, type commands and check
 * the printed screen lines, PlayerPrefs values and which objects are active. Every test starts
 * with Play.Start or Play.Start_Hub before typing, because Type reads from the output writer those
 * create. The helpers turn InlineData strings into save keys and compare whole printed lines. Each
 * test ends by asserting that Engine.Errors stayed empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// KillBoss2_Main, the hub (jobs 1-9).
public class Main_Tests {

	/// <summary>
	/// Compares whole lines, so "Activity_Text: 7" does not match a printed "Activity_Text: 70".
	/// </summary>
	static bool Shows (string output, string line) { return output.Split ('\n').Contains (line); }
	/// <summary>
	/// Joins a multi-line translation with " / " so that it can be compared as the single line
	/// Shows looks for.
	/// </summary>
	static string Etc (int i) { return Json_Translation_Script.Translation_Main_Etc (i).Replace ("\n", " / "); }
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so these tests read 0 as "never set".
	/// </summary>
	static int Key (string key) { return PlayerPrefs.GetInt (key); }
	/// <summary>
	/// GameObject.Find returns only active objects, so a hidden popup or lock counts as not active.
	/// </summary>
	static bool Active (string name) { return GameObject.Find (name) != null; }

	// "key=value,key=value" as save keys
	static Dictionary<string, object> Keys (string keys) {
		// Every value is parsed as int, so Start_Hub writes each of these keys with SetInt.
		Dictionary<string, object> d = new Dictionary<string, object> ();
		// RemoveEmptyEntries turns the InlineData "" into an empty dictionary, meaning no keys;
		// "1EasyClear=1,1NormalClear=1" gives two entries.
		foreach (string k in keys.Split (new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			d[k.Split ('=')[0]] = int.Parse (k.Split ('=')[1]);
		return d;
	}

	// The activity clock as the game stores it: 1ddHHmmss.
	static int Flag_Time (DateTime t) { return 10000000 + t.Day * 1000000 + t.Hour * 10000 + t.Minute * 100 + t.Second; }

	[Fact]
	public void First_Run_Seeds_The_Save_And_Asks_For_The_Tutorial_Later_Runs_Open_The_Hub () {
		// With no save file the first run goes to the Stage0 tutorial, sets KillBoss2_Init and
		// seeds one common sword.
		Play.Start ();
		Assert.Equal ("KillBoss2_Play_Stage0", Engine.Scene_Name);
		Assert.Equal (1, Key ("KillBoss2_Init"));
		Assert.Equal ("0-No_1-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));

		// Gold 120 and activity 7 are set on top of the seeded save; activity 7 stays below the
		// maximum, so the countdown text shows.
		Play.Start_Hub (new Dictionary<string, object> { { "KillBoss2_Gold", 120 }, { "KillBoss2_Activity", 7 } });
		string shown = Play.Type ("show");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		// Attack power 10 and the 1/8 sword count come from the first run's seeded save, not from
		// these keys.
		foreach (string line in new[] { "Gold_Text: 120", "Activity_Text: 7", "Entire_Star_Text: 0 Star", "AtkPower_Text: 10", "Sword_Text: 1/8", "Potion_Text: 0" })
			Assert.True (Shows (shown, line), line);
		Assert.Matches ("Activity_Time_Text: [0-9]{2}:[0-9]{2}", shown);
		Assert.True (Active ("Main_Audio(Clone)"));
		// Door_Obj is gone because Start_Hub already waited 1.2 s for the door to open.
		Assert.False (Active ("Door_Obj"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void A_Drag_Scrolls_The_Map_With_Its_Backgrounds_To_Its_Ends_And_The_Next_Run_Opens_There () {
		Play.Start_Hub ();
		// A landing of 2120 after a 3000 drag means a fresh hub opens at x = 5120.
		Play.Type ("drag left 3000");
		Assert.Equal (2120, GameObject.Find ("Main_Scroll_Coordinate_SB").transform.localPosition.x);
		// Only backgrounds 2 and 3 are active at x = 2120.
		Assert.Equal (new[] { false, false, true, true, false, false, false, false, false },
			Enumerable.Range (0, 9).Select (i => Active ("Main_Bg_Obj_" + i)));
		// The 20000 drag clamps at the left end, -5120, and quitting stores that position.
		Play.Type ("drag left 20000", "quit");
		Assert.Equal (-5120, PlayerPrefs.GetFloat ("Main_Coordinate_X"));

		// Booting without Play.Start keeps the same save file and output writer, so this run
		// starts at the stored -5120.
		Game_Host.Boot ();
		Play.Type ("drag right 1000");
		Assert.Equal (-4120, GameObject.Find ("Main_Scroll_Coordinate_BG").transform.localPosition.x);
		Assert.Equal (-4120, GameObject.Find ("Main_Scroll_Coordinate_SB").transform.localPosition.x);
		Assert.True (Active ("Main_Bg_Obj_7") && Active ("Main_Bg_Obj_8"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void A_Stage_Slot_Opens_Its_Detail_And_Difficulty_Sets_The_Shown_Defense () {
		// Normal is cleared on stage 3, so its detail opens on Hard, the highest difficulty
		// unlocked.
		Play.Start_Hub (new Dictionary<string, object> { { "2EasyClear", 1 }, { "3EasyClear", 1 }, { "3NormalClear", 1 } });
		string shown = Play.Type ("click Stage_3", "show");
		foreach (string line in new[] { "Stage_Name_Text: " + Json_Translation_Script.Translation_Play_StageName (3),
				"Boss_Name_Text: " + Json_Translation_Script.Translation_Play_BossName (3),
				"Boss_Health_Text: " + Stage_Table.Boss_Health (3), "Boss_Defense_Text: " + Stage_Table.Boss_Defense (3) })
			Assert.True (Shows (shown, line), line);
		Assert.Equal ("Hard", PlayManager.Stage_Level);

		// Easy shows 40 % of the stage defense and Normal shows 70 %, each truncated by the int
		// cast.
		Assert.True (Shows (Play.Type ("click Stage_Level_Easy", "show"), "Boss_Defense_Text: " + (int)(Stage_Table.Boss_Defense (3) * 0.4f)));
		Assert.Equal ("Easy", PlayManager.Stage_Level);
		Assert.True (Shows (Play.Type ("click Stage_Level_Normal", "show"), "Boss_Defense_Text: " + (int)(Stage_Table.Boss_Defense (3) * 0.7f)));
		Assert.Equal ("Normal", PlayManager.Stage_Level);
		Play.Type ("click Main_StageDetail_Off");
		Assert.False (Active ("Stage_Detail"));
		Assert.Empty (Engine.Errors);
	}

	// Normal opens once Easy is cleared, Hard once Normal is; stage n+1 opens once stage n Easy is cleared.
	[Theory]
	[InlineData ("", "Easy", false, false, false)]
	[InlineData ("1EasyClear=1", "Normal", true, false, true)]
	[InlineData ("1EasyClear=1,1NormalClear=1", "Hard", true, true, true)]
	public void Difficulty_Locks_Follow_The_Clear_Keys (string keys, string level, bool normal, bool hard, bool next_opens) {
		// Rows: nothing cleared opens on Easy with both locks shown; Easy cleared opens Normal and
		// stage 2; Normal cleared also opens Hard.
		Play.Start_Hub (Keys (keys));
		string shown = Play.Type ("click Stage_1", "show");
		Assert.Equal (level, PlayManager.Stage_Level);
		// An unlocked difficulty button is printed, and its lock object is hidden.
		Assert.Equal (normal, shown.Contains ("Stage_Level_Normal"));
		Assert.Equal (!normal, Active ("Normal_Lock"));
		Assert.Equal (hard, shown.Contains ("Stage_Level_Hard"));
		Assert.Equal (!hard, Active ("Hard_Lock"));
		// The detail has to be closed first; Stage_2 opens it only once 1EasyClear is set.
		Play.Type ("click Main_StageDetail_Off", "click Stage_2");
		Assert.Equal (next_opens, Active ("Stage_Detail"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Starting_A_Stage_Spends_A_Flag_And_Loads_The_Stage () {
		Play.Start_Hub (new Dictionary<string, object> { { "1EasyClear", 1 } });
		string shown = Play.Type ("click Stage_2", "click Move_Play_Stage", "show");
		// One flag is spent from the seeded 10, leaving 9.
		Assert.Equal (9, Key ("KillBoss2_Activity"));
		Assert.Equal (1, Key ("KillBoss2_Fight_1"));
		Assert.True (Shows (shown, "Text_Prefab(Clone): -1"));
		// spent from the maximum: the refill countdown starts
		Assert.Matches ("Activity_Time_Text: [0-9]{2}:[0-9]{2}\n", shown);
		Assert.Matches ("Loading_Text: .+", shown);
		Assert.Empty (Engine.Errors);
		// The stage scene loads only after about 3 s of the loading screen.
		Play.Type ("wait 3.2");
		Assert.Equal ("KillBoss2_Play_Stage2", Engine.Scene_Name);
	}

	// The checks in their order; with no base flag a cash flag is spent.
	[Theory]
	[InlineData ("emptySlots_Sword=0,KillBoss2_Activity=0", 3)]
	[InlineData ("KillBoss2_Activity=0,KillBoss2_Activity_Cash=0,KillBoss2_Current_Weight=99", 4)]
	[InlineData ("KillBoss2_Current_Weight=14", 6)]
	[InlineData ("KillBoss2_Activity=0,KillBoss2_Activity_Cash=2", -1)]
	public void Starting_A_Stage_Is_Refused_With_The_Right_Notice (string keys, int notice) {
		// Rows: with no inventory room the first notice shown is 3, even with activity 0; with no
		// flags at all it is 4 before the weight check; weight 14 alone gives 6; a cash flag is
		// spent when base flags are 0.
		Dictionary<string, object> save = Keys (keys);
		Play.Start_Hub (save);
		string shown = Play.Type ("click Stage_1", "click Move_Play_Stage", "show");
		// A negative notice marks the row where the stage starts.
		if (notice >= 0) {
			Assert.True (Shows (shown, "Notice_Text: " + Etc (notice)));
			Assert.Equal (0, Key ("KillBoss2_Fight_1"));
			// After OK and the full load delay the hub is still open, so the refusal loaded
			// nothing.
			Play.Type ("click Ok_Button", "wait 3.2");
			Assert.False (Active ("Popup_Obj"));
			Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		} else {
			Assert.Equal (0, Key ("KillBoss2_Activity"));
			Assert.Equal (1, Key ("KillBoss2_Activity_Cash"));
			Assert.Equal (1, Key ("KillBoss2_Fight_1"));
		}
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void An_Ad_Gives_The_Buff_Once_Per_Stage_Start () {
		Play.Start_Hub ();
		// an ad skipped or failed pays nothing
		UnityEngine.Advertisements.Advertisement.Result = UnityEngine.Advertisements.ShowResult.Skipped;
		// A skipped ad is still shown, but its result pays nothing.
		Assert.Contains ("Ad shown: rewardedVideoZone", Play.Type ("click Stage_1", "click Unity_Ads_Start"));
		UnityEngine.Advertisements.Advertisement.Result = UnityEngine.Advertisements.ShowResult.Finished;
		Assert.Equal (0, Key ("KillBoss2_UnityAds"));
		Assert.Equal (0, Key ("KillBoss2_Growth_0"));
		Assert.False (Main_UnityAds.UnityAds_Effect);

		// Two clicks show the ad only once, because the button pays once per stage start.
		string shown = Play.Type ("click Unity_Ads_Start", "click Unity_Ads_Start");
		Assert.Single (shown.Split ('\n').Where (l => l == "Ad shown: rewardedVideoZone"));
		Assert.Equal (1, Key ("KillBoss2_UnityAds"));
		Assert.Equal (1, Key ("KillBoss2_Growth_0"));
		Assert.True (Main_UnityAds.UnityAds_Effect);
		// Starting the stage resets the saved ad key to 0, while the static buff stays on for that
		// stage.
		Play.Type ("click Move_Play_Stage");
		Assert.Equal (0, Key ("KillBoss2_UnityAds"));
		Assert.True (Main_UnityAds.UnityAds_Effect);
		Assert.Empty (Engine.Errors);
	}

	// Each button asks for its scene behind the door; the guided tour counter steps 1..5; the music stays.
	[Theory]
	[InlineData ("Move_Inventory", "KillBoss2_Inventory", 1, 2)]
	[InlineData ("Move_Characteristic", "KillBoss2_Characteristic", 2, 3)]
	[InlineData ("Move_ItemStore", "KillBoss2_ItemStore", 3, 4)]
	[InlineData ("Move_CashStore", "KillBoss2_CashStore", 4, 5)]
	[InlineData ("Move_Achievment", "KillBoss2_Achievment", 1, 1)]
	public void A_Move_Button_Loads_Its_Scene (string button, string scene, int tour, int tour_after) {
		// The coordinate is a float so that Start_Hub writes it with SetFloat; Etc_1 is the tour
		// step checked below.
		Play.Start_Hub (new Dictionary<string, object> { { "KillBoss2_Etc_1", tour }, { "Main_Coordinate_X", -100f } });
		// After 1 s the door is closing and the scene has not changed yet; the load happens within
		// the next second.
		Play.Type ("click " + button, "wait 1");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		Assert.True (GameObject.Find ("Door_Obj").GetComponent<Animator> ().GetBool ("Close_The_Door"));
		Assert.Empty (Engine.Errors);
		Play.Type ("wait 1");
		Assert.Equal (scene, Engine.Scene_Name);
		// Steps 1 to 4 advance by one; the Achievment button leaves step 1 as it is.
		Assert.Equal (tour_after, Key ("KillBoss2_Etc_1"));
		Assert.Equal (-100, PlayerPrefs.GetFloat ("Main_Coordinate_X"));
		// The hub's music object survives the scene load.
		Assert.True (Active ("Main_Audio(Clone)"));
	}

	[Fact]
	public void Escape_Or_The_Exit_Button_Asks_Before_Quitting () {
		Play.Start_Hub ();
		string shown = Play.Type ("key escape", "show");
		Assert.True (Shows (shown, "Purchase_Text: " + Etc (2)));
		// The popup's font is checked only after 0.1 s of play.
		Play.Type ("wait 0.1");
		Assert.Equal (Json_Translation_Script.Return_Font ("Dimbo"), GameObject.Find ("No_Text").GetComponent<UnityEngine.UI.Text> ().font);
		Play.Type ("click No_Button");
		Assert.False (Active ("Popup_Obj"));
		Assert.False (Engine.Quit_Asked);
		// Quitting needs the exit button and then confirmation through Buy_Button.
		Play.Type ("click Exit_Killboss", "click Buy_Button");
		Assert.True (Engine.Quit_Asked);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void The_Activity_Counts_Down_And_Refills_And_The_Stat_Box_Toggles () {
		// 590 s ago is 10 s short of one 600 s refill, so about 00:10 remains; the pattern allows
		// 08 to 10 for timing.
		DateTime then = DateTime.Now.AddSeconds (-590);
		Play.Start_Hub (new Dictionary<string, object> { { "KillBoss2_Activity", 9 }, { "Time_Spend_Flag", Flag_Time (then) } });
		// in the first ten minutes of a day that time lies on the day before, and a new day fills up at once
		if (then.Day == DateTime.Now.Day) Assert.Matches ("Activity_Time_Text: 00:(08|09|10)\n", Play.Type ("show"));
		// Waiting 12 s passes the refill, bringing 9 up to the cap of 10, and the timer reads Max.
		string shown = Play.Type ("wait 12", "show");
		Assert.True (Shows (shown, "Activity_Text: 10"));
		Assert.True (Shows (shown, "Activity_Time_Text: Max"));

		// The first click hides the stat box and the second shows it again.
		Assert.DoesNotContain ("AtkPower_Text", Play.Type ("click Profile_Stat_Onoff", "show"));
		Assert.Contains ("AtkPower_Text: 10", Play.Type ("click Profile_Stat_Onoff", "show"));
		Assert.Empty (Engine.Errors);
	}

	// One flag per 600 s away, up to the cap; a new day fills up.
	[Theory]
	[InlineData (300, 5)]
	[InlineData (1500, 7)]
	[InlineData (6500, 10)]
	[InlineData (86400, 10)]
	public void Flags_Refill_For_The_Time_Away (int seconds, int activity) {
		// From 5: 300 s adds nothing, 1500 s adds 2, and 6500 s would add 10 but caps at 10.
		DateTime then = DateTime.Now.AddSeconds (-seconds);
		// When the stored time falls on another day the flags fill up completely.
		if (then.Day != DateTime.Now.Day) activity = 10;
		Play.Start_Hub (new Dictionary<string, object> { { "KillBoss2_Activity", 5 }, { "Time_Spend_Flag", Flag_Time (then) } });
		Assert.Equal (activity, Key ("KillBoss2_Activity"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Waiting_Rewards_Show_As_Toasts_And_Red_Dots () {
		// Fight_0 = 3 and two unspent stars raise toasts for achievements 2 and 70, in that order,
		// plus both red dots.
		Play.Start_Hub (new Dictionary<string, object> { { "KillBoss2_Fight_0", 3 }, { "KillBoss2_RemainStar", 2 } });
		string shown = Play.Type ("show");
		Assert.Equal (new[] { "Achiev_Toast_Title: " + Json_Translation_Script.Translation_Achive (2), "Achiev_Toast_Title: " + Json_Translation_Script.Translation_Achive (70) },
			shown.Split ('\n').Where (l => l.StartsWith ("Achiev_Toast_Title")));
		Assert.True (Shows (shown, "Achievment_Point: !"));
		Assert.True (Shows (shown, "Masteries_Point: !"));
		// After 9 s both toasts have closed.
		Assert.DoesNotContain ("Achiev_Toast", Play.Type ("wait 9", "show"));
		Assert.Empty (Engine.Errors);
	}
}
