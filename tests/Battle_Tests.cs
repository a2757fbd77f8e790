using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The battle scene (KillBoss2_Play_Stage0, the tutorial) played from the host's start.
public class Battle_Tests {

	// From the start of the tutorial to its stop at tile 11, where the boss throws its three attacks.
	static readonly string[] To_Boss_Attacks = { "wait 3.5", "hold right 4.5", "hold left 16" };

	// A later run whose save holds these keys, sent into the battle scene.
	static void Battle (Dictionary<string, object> keys) {
		Play.Start_Hub (keys);
		Application.LoadLevel ("KillBoss2_Play_Stage0");
		Play.Type ("wait 0.1");
		Assert.Equal ("KillBoss2_Play_Stage0", Engine.Scene_Name);
	}

	static T Find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	[Fact]
	public void First_Run_Tutorial_Is_Walked_To_Victory () {
		Play.Start ();
		Assert.Equal ("KillBoss2_Play_Stage0", Engine.Scene_Name);
		string start = Play.Type ("wait 3.5", "show");
		Assert.Contains ("Stage_Name: LV.0 Training Ground", start);
		Assert.Contains ("TalkText: Touch the marked tile to move there!", start);
		// The tutorial's first marker sits on tile 16.
		Assert.Equal (GameObject.Find ("Our_ObjPath_16").transform.position, GameObject.Find ("Tutorial_Point(Clone)").transform.position);

		// tiles 16, 6, 1, 11: the hero attacks while running, the boss's HP drops
		string run = Play.Type ("hold right 4.5", "hold left 16", "show");
		Assert.Contains ("TalkText: The boss is attacking!", run);
		Assert.Contains ("Boss_Damage_Text(Clone): 10", run);
		// The tutorial boss starts at 300 HP, so anything lower means the running attacks hit.
		Assert.True (Find<Enemy_Hpbar_Script> ("Boss_Colider").Health_CurrentVal < 300);

		// standing still, the shield takes the three attacks
		string attacks = Play.Type ("wait 9", "show");
		// Full health: the shield took all three attacks.
		Assert.Contains ("Player_Health_Text: 200/200", attacks);
		Assert.True (Find<Player_Hpbar_Script> ("Player_Colider").Barrier_Amount > 0);
		Assert.Equal (0, Find<Player_Hpbar_Script> ("Player_Colider").Damage_Number);
		Assert.Contains ("TalkText: Now back to the marked tile!", attacks);

		// back to tile 1: victory and the result
		string end = Play.Type ("hold left 7.5", "wait 4", "show");
		Assert.True (Find<Animator> ("Player_Colider").GetBool ("Player_Victory"));
		Assert.Contains ("Touch_ResultMent_Text: Touch to pick your reward!", end);
		Assert.Contains ("Main_Move", end);
		// A won tutorial counts toward the daily battle row.
		Assert.Equal (1, PlayerPrefs.GetInt ("KillBoss2_Fight_0"));
		Assert.Empty (Engine.Errors);

		// the next run starts in the hub
		Engine.Quit ();
		// A fresh boot on the save this run left.
		Game_Host.Boot ();
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
	}

	[Fact]
	public void Pause_Covers_The_Battle_Resume_Goes_On_Quit_Returns_To_Hub () {
		Battle (new Dictionary<string, object> { ["KillBoss2_Potion_Number"] = 3 });
		// While paused the battle buttons are gone, so both clicks are expected to find nothing.
		string paused = Play.Type ("wait 3", "click Pause_Button", "click Potion_Button", "click Skill_Button", "wait 2", "show");
		Assert.Contains ("No button Potion_Button\nNo button Skill_Button", paused);
		Assert.Contains ("PlayTime_Text: PAUSE", paused);
		// Pause stops game time by setting the time scale to zero.
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Buttons: Resume_Button, Quit_Button\n", paused);
		Assert.Equal (3, PlayerPrefs.GetInt ("KillBoss2_Potion_Number"));
		string resumed = Play.Type ("click Resume_Button", "wait 2", "click Potion_Button", "show");
		Assert.Contains ("PlayTime_Text: 117", resumed);
		Assert.DoesNotContain ("Resume_Button", resumed);
		// The potion used after resuming takes the count from 3 to 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("KillBoss2_Potion_Number"));
		Play.Type ("click Pause_Button", "click Quit_Button", "wait 2.5");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		// Time.timeScale outlives the scene, so quitting from pause has to set it back to 1 or the
		// hub stays frozen.
		Assert.Equal (1, Time.timeScale);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Time_Out_Loses_And_Main_Move_Returns_To_Hub () {
		Play.Start ();
		// 123 seconds outlasts the battle clock, so the hero loses on time.
		string end = Play.Type ("wait 123", "show");
		Assert.Contains ("PlayTime_Text: 0", end);
		Assert.Contains ("Touch_ResultMent_Text: Touch to return to town.", end);
		// A loss by time-out counts in Etc_4.
		Assert.Equal (1, PlayerPrefs.GetInt ("KillBoss2_Etc_4"));
		Play.Type ("click Main_Move", "wait 2");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		Assert.Empty (Engine.Errors);
	}

	// A weak hero without shield dies at the first attack; each revive costs 2 diamonds more.
	[Theory]
	[InlineData (6, 2, 0)]	// revives twice: 2 then 4
	[InlineData (1, 0, 1)]	// too few: the click does nothing, the gauge runs out, the battle is lost
	public void Revive_Costs_Diamonds_Or_The_Battle_Is_Lost (int dia, int revives, int lost) {
		Battle (new Dictionary<string, object> { ["KillBoss2_Armor_Fitness"] = 5, ["KillBoss2_Shield_Shield"] = 0, ["KillBoss2_Dia"] = dia });
		Play.Type (To_Boss_Attacks);
		string popup = Play.Type ("wait 4.1", "show");
		// The first revive costs 2 diamonds.
		Assert.Contains ("Revive_Dia_Text: 2", popup);
		string second = Play.Type ("click Restart_Button", "wait 1.2", "show");
		if (revives > 0) {
			// The second costs 4, so two revives take 6 of the 6 diamonds.
			Assert.Contains ("Revive_Dia_Text: 4", second);
			Play.Type ("click Restart_Button", "wait 1");
			// A revive restores the 5 HP the low fitness gives in full.
			Assert.Contains ("Player_Health_Text: 5/5", Play.Type ("show"));
		}
		Play.Type ("wait 18");
		PlayManager play = Find<PlayManager> ("PlayManager");
		Assert.Equal (revives, play.Revive_Number);
		Assert.Equal (lost == 1, play.Game_Lose);
		// Revives are paid only when affordable; with 1 diamond nothing is taken.
		Assert.Equal (dia - (revives == 2 ? 6 : 0), PlayerPrefs.GetInt ("KillBoss2_Dia"));
		Assert.Empty (Engine.Errors);
	}

	// Health brought to exactly zero is death: the hero's opens the revive popup, the boss's wins the battle once, stage 3's cover breaks.
	[Fact]
	public void Zero_Health_Is_Death () {
		Battle (null);
		// Set to exactly zero, not below, to test the boundary.
		Find<Player_Hpbar_Script> ("Player_Colider").Health_CurrentVal = 0;
		Assert.Contains ("Revive_Dia_Text: 2", Play.Type ("wait 1.2", "show"));
		Application.LoadLevel ("KillBoss2_Play_Stage0");
		Play.Type ("wait 0.1");
		Find<Enemy_Hpbar_Script> ("Boss_Colider").Health_CurrentVal = 0;
		Play.Type ("wait 4");
		Assert.True (Find<PlayManager> ("PlayManager").Game_Victory);
		Assert.Equal (1, PlayerPrefs.GetInt ("KillBoss2_Fight_0"));
		Application.LoadLevel ("KillBoss2_Play_Stage3");
		Play.Type ("wait 0.1");
		Find<Etc_Hpbar_Script> ("Cover").Health_CurrentVal = 0;
		Play.Type ("wait 0.1");
		// A broken cover is removed from the scene.
		Assert.Null (GameObject.Find ("Cover"));
		Assert.Empty (Engine.Errors);
	}

	// The boss's attacks on the standing hero: the barrier takes them, the armor's defense cuts them, a dodge misses.
	[Theory]
	[InlineData (50, 5, 0, 0, 0)]		// barrier up while standing: no HP lost
	[InlineData (0, 100, 0, 12, 18)]	// no barrier, defense 100 halves each 9..11 hit
	[InlineData (0, 5, 101, 0, 0)]		// dodge: all miss
	public void Boss_Attacks_Meet_Barrier_Defense_And_Dodge (int shield, int defense, int evade, int least, int most) {
		Battle (new Dictionary<string, object> { ["KillBoss2_Shield_Shield"] = shield, ["KillBoss2_Armor_Defense"] = defense, ["Evade Value"] = evade });
		Play.Type (To_Boss_Attacks);
		string shown = Play.Type ("wait 6", "show");
		Player_Hpbar_Script hp = Find<Player_Hpbar_Script> ("Player_Colider");
		Assert.InRange (200 - hp.Health_CurrentVal, least, most);
		// Hits are counted only when HP is lost: three then, none when blocked or missed.
		Assert.Equal (most > 0 ? 3 : 0, hp.Damage_Number);
		if (evade > 0) Assert.Contains ("Player_Miss_Text(Clone): Miss", shown);
		else if (shield > 0) Assert.True (hp.Barrier_Amount > 0);
		Assert.Empty (Engine.Errors);
	}

	// The potion heals and counts down; none left: nothing.
	[Theory]
	[InlineData (2, 1)]
	[InlineData (0, 0)]
	public void Potion_Heals_And_Counts_Down (int potions, int left) {
		Battle (new Dictionary<string, object> { ["KillBoss2_Potion_Number"] = potions });
		string shown = Play.Type ("wait 3", "click Potion_Button", "wait 1.2", "show");
		Assert.Contains ("Potion_Number: " + left, shown);
		Assert.Equal (left, PlayerPrefs.GetInt ("KillBoss2_Potion_Number"));
		// A potion heals 5; with none left no heal text appears.
		Assert.Equal (potions > 0, shown.Contains ("Player_Potion_Text(Clone): +5"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Learned_Skill_Shows_And_Strikes_The_Boss () {
		Play.Start (new Dictionary<string, object> { ["CharacterAttack of beginner"] = 1, ["Attack of beginner Value"] = 150 });
		Play.Type ("wait 3");
		Assert.Equal ("Skill_Spirte_1", Find<PlayEtc_Pot_Com_Ski_Script> ("PlayEtc").Skill_Icon.sprite.name);
		// A skill value of 150 lands a 15-point hit.
		Assert.Contains ("Boss_Damage_Text(Clone): 15", Play.Type ("click Skill_Button", "wait 1", "show"));
		Play.Type ("click Skill_Button", "wait 1");
		// 300 less one hit of 15: the second click adds no damage within that second.
		Assert.Equal (285, Find<Enemy_Hpbar_Script> ("Boss_Colider").Health_CurrentVal);
		Assert.Empty (Engine.Errors);
	}

	// A skill flies on past the boss: the boss's defense cuts its hit there, not the damage it carries on.
	[Fact]
	public void Skill_Keeps_Its_Damage_Past_The_Boss () {
		Play.Start_Hub (new Dictionary<string, object> { ["CharacterAttack of beginner"] = 1, ["Attack of beginner Value"] = 150 });
		Application.LoadLevel ("KillBoss2_Play_Stage1");
		// A fixed seed makes the boss's defense roll repeat from run to run.
		Random.Source = new System.Random (1);
		Play.Type ("wait 3", "click Skill_Button");
		Player_AttackPrefab_Script skill = Find<Player_AttackPrefab_Script> ("Attack_of_beginner(Clone)");
		Play.Type ("wait 1");
		// The boss's defense takes one point off the 15-point hit.
		Assert.Equal (Stage_Table.Boss_Health (1) - 14, Find<Enemy_Hpbar_Script> ("Boss_Colider").Health_CurrentVal);
		// The skill itself still carries the full 15 after passing the boss.
		Assert.Equal (15, skill.Attack_Damage);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Hero_Wears_The_Equipped_Gear () {
		// Each image number is one below its item number: No_4 gives image 3, No_2 image 1, No_3
		// image 2.
		Battle (new Dictionary<string, object> { ["KillBoss2_Sword_ItemName"] = "No_4", ["KillBoss2_Shield_ItemName"] = "No_2", ["KillBoss2_Armor_ItemName"] = "No_3" });
		Assert.Equal ("Sword_Image_3", Find<SpriteRenderer> ("Player_Sword").sprite.name);
		Assert.Equal ("ShieldImage_1", Find<SpriteRenderer> ("Player_Shield").sprite.name);
		Assert.Equal ("Body_Image_2", Find<SpriteRenderer> ("Player_Body").sprite.name);
		Assert.Equal ("Head_Image_2", Find<UnityEngine.UI.Image> ("Player_Post").sprite.name);
		Assert.Empty (Engine.Errors);
	}
}
