using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The battle result and the reward cards (PlayReward, Reward_Slot), then the hub.
public class Reward_Tests {

	// Deals the cards: the card kind roll (0..105) gives `kind`, every other roll its lowest value.
	class Roll : System.Random {
		readonly int kind;
		public Roll (int kind) { this.kind = kind; }
		/// <summary>
		/// Only Next(min, max) with an exclusive top of 106 is the kind roll; every other range
		/// gets its lower bound. Next() and NextDouble stay the base class's and are not fixed.
		/// </summary>
		public override int Next (int min, int max) { return max == 106 ? kind : min; }
	}

	/// <summary>
	/// A name with no object throws a null reference here instead of failing an assertion.
	/// </summary>
	static T Find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	// A later run sent into a stage's battle on this difficulty.
	static PlayManager Battle (int stage, string level, Dictionary<string, object> keys = null) {
		Play.Start_Hub (keys);
		// The difficulty is set before the load, so these runs skip the hub's level buttons.
		PlayManager.Stage_Level = level;
		Application.LoadLevel ("KillBoss2_Play_Stage" + stage);
		Play.Type ("wait 0.1");
		return Find<PlayManager> ("PlayManager");
	}

	// The battle ends as a boss's death or the lost revive gauge ends it; the result box opens.
	static string End (PlayManager play, bool won) {
		if (won) play.Game_Victory = true;
		else play.Game_Lose = true;
		// The flag has to be set first, because Game_Finish_Method is what closes the battle
		// either way.
		play.Game_Finish_Method ();
		return Play.Type ("wait 3.2", "show");
	}

	// Main_Move deals the cards with this kind roll.
	static string Deal (int kind) {
		Random.Source = new Roll (kind);
		// finally puts back an unfixed source even when Play.Type throws, so the fixed roll never
		// leaks into another test.
		try { return Play.Type ("click Main_Move", "wait 5.5", "show"); }
		finally { Random.Source = new System.Random (); }
	}

	[Fact]
	public void Won_Stage_Gives_Result_Star_Cards_And_The_Hub_Shows_Them () {
		// The sword's power lets the held right in the next line kill the boss; the 10 diamonds
		// pay for the second pick.
		Play.Start_Hub (new Dictionary<string, object> { ["KillBoss2_Sword_AtkPower"] = 100000, ["KillBoss2_Dia"] = 10 });
		Play.Type ("click Stage_1", "click Stage_Level_Easy", "click Move_Play_Stage", "wait 4", "hold right 3", "wait 4");

		// Easy, stage 1: gold (1 + 5) * 2.5 for rank S plus 6 / 3 for the boss's whole HP
		string result = Play.Type ("show");
		Assert.Contains ("Touch_ResultMent_Text: Touch to pick your reward!", result);
		Assert.Contains ("Record_Text_2: 0", result);
		// That is 15 for rank S plus 2 for the HP part.
		Assert.Contains ("Result_Gold_Text: 17", result);
		Assert.Equal ("Rank_Sprite_0", Find<UnityEngine.UI.Image> ("Result_RankSprite").sprite.name);
		Assert.Equal (17, PlayerPrefs.GetInt ("KillBoss2_Gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("1EasyClear"));
		Assert.Equal (1, PlayerPrefs.GetInt ("KillBoss2_ClearStage"));
		Assert.Contains ("Star_Text: 1 Star", Play.Type ("wait 4", "show"));

		// three cards of this stage's items; one pick, one more for 10 diamonds, then back to the hub
		string cards = Deal (50);
		Assert.Contains ("Reward_Slot_0, Reward_Slot_1, Reward_Slot_2", cards);
		Assert.Contains ("ItemName_Text: Wooden Sword", cards);
		Assert.Contains ("OneMore_Dia", Play.Type ("click Reward_Slot_0", "show"));
		// The 10 diamonds are spent here, leaving 0 for the hub check below.
		Play.Type ("click OneMore_Dia", "click Buy_Button", "click Reward_Slot_1", "click Main_Move", "wait 3");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);

		string hub = Play.Type ("show");
		Assert.Contains ("Gold_Text: 17", hub);
		Assert.Contains ("Dia_Text: 0", hub);
		Assert.Contains ("Entire_Star_Text: 1 Star", hub);
		// These are the starting sword plus the two picked ones, in slots 0, 1 and 2.
		Assert.Contains ("Sword_Text: 3/8", hub);
		Assert.Equal ("0-No_1-Sword-Common;1-No_1-Sword-Common;2-No_1-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		Assert.Equal (Find<Main_StageSlot> ("Stage_1").Star_On, GameObject.Find ("Stage_1").transform.FindChild ("Star_Box/Easy_Star").GetComponent<UnityEngine.UI.Image> ().sprite);
		Assert.Contains ("Stage_Name_Text: LV.2", Play.Type ("click Stage_2", "show"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Lost_Battle_Shows_The_Lose_Screen_And_Main_Move_Returns_To_An_Unchanged_Hub () {
		// The boss takes no damage, so the loss adds nothing to the preset 40.
		PlayManager play = Battle (1, "Easy", new Dictionary<string, object> { ["KillBoss2_Gold"] = 40 });
		string result = End (play, false);
		Assert.Contains ("Touch_ResultMent_Text: Touch to return to town.", result);
		Assert.Equal ("ResultTextSprite_1", Find<UnityEngine.UI.Image> ("ResultTextImage").sprite.name);
		Assert.Equal (0, PlayerPrefs.GetInt ("1EasyClear"));
		Play.Type ("click Main_Move", "wait 2");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		string hub = Play.Type ("show");
		Assert.Contains ("Gold_Text: 40", hub);
		Assert.Contains ("Entire_Star_Text: 0 Star", hub);
		// Stage 2 stays locked, so its detail never opens.
		Assert.DoesNotContain ("Stage_Name_Text", Play.Type ("click Stage_2", "show"));
		Assert.Empty (Engine.Errors);
	}

	// Score = max HP / (damage taken + stage^1.9) + time left / 50 (120 -> 2), Easy +50 %, Normal +80 %;
	// rank S..D at 25 / 22 / 18 / 13; gold = stage gold x 2.5 / 1.8 / 1.3 / 1.0 / 0.8 + stage gold / 3 x boss HP taken.
	// Stage 1 gold: Easy 6, Normal 10.8, Hard 18. A loss gets only the HP part.
	[Theory]
	[InlineData ("Hard", 2300, 0, true, 0, 51)]
	[InlineData ("Hard", 2200, 0, true, 1, 38)]
	[InlineData ("Hard", 1600, 0, true, 2, 29)]
	[InlineData ("Hard", 1100, 0, true, 3, 24)]
	[InlineData ("Hard", 1000, 0, true, 4, 20)]
	[InlineData ("Easy", 1100, 0, true, 2, 9)]
	[InlineData ("Normal", 1100, 0, true, 1, 23)]
	[InlineData ("Hard", 600, 300, false, 5, 3)]
	public void Rank_And_Gold_Follow_Score_Difficulty_And_Boss_HP (string level, int boss_hp, int hp_left, bool won, int rank, int gold) {
		PlayManager play = Battle (1, level);
		Enemy_Hpbar_Script boss = Find<Enemy_Hpbar_Script> ("Boss_Colider");
		boss.Health_MaxVal = boss_hp;
		boss.Health_CurrentVal = hp_left;
		// 99 taken plus 1 for stage 1^1.9 gives a divisor of 100. Hard 2300 scores 23 + 2 = 25, an
		// S; Easy 1100 scores 13 x 1.5 = 19.5, a B.
		Find<Player_Hpbar_Script> ("Player_Colider").Damage_Amount = 99;
		string result = End (play, won);
		Assert.Equal ("Rank_Sprite_" + rank, Find<UnityEngine.UI.Image> ("Result_RankSprite").sprite.name);
		// Gold is cut, not rounded. Hard S is 18 x 2.5 + 6 = 51; Easy B is 6 x 1.3 + 2 = 9.8 -> 9;
		// a loss with half the HP taken is 18 / 3 x 0.5 = 3.
		Assert.Contains ("Result_Gold_Text: " + gold, result);
		Assert.Equal (gold, PlayerPrefs.GetInt ("KillBoss2_Gold"));
		Assert.Empty (Engine.Errors);
	}

	// Stage 0 deals potions only; other stages: roll 0..50 the stage's item, ..80 potions, ..100 gold, ..105 diamonds.
	// Picking grants it: the item into the inventory save, potions, gold as a share of the result's gold, diamonds.
	[Theory]
	[InlineData (0, 50, "Potion", "KillBoss2_Potion_Number", 1)]
	[InlineData (1, 50, "Wooden Sword", "emptySlots_Sword", -1)]
	[InlineData (1, 51, "Potion", "KillBoss2_Potion_Number", 1)]
	[InlineData (1, 100, "Gold", "KillBoss2_Gold", 45)]
	[InlineData (1, 101, "Diamond", "KillBoss2_Dia", 1)]
	public void Cards_Follow_The_Stage_And_The_Roll_And_Picking_Grants_One (int stage, int roll, string card, string key, int gain) {
		End (Battle (stage, "Hard"), true);
		string cards = Deal (roll);
		if (card.StartsWith ("No_")) Assert.Equal (card, Find<Reward_Slot> ("Reward_Slot_0").Name.ToString ());
		else Assert.Contains ("ItemName_Text: " + card, cards);
		int before = PlayerPrefs.GetInt (key);
		Play.Type ("click Reward_Slot_0");
		// A picked item takes one free inventory slot, so that count drops by one.
		Assert.Equal (before + gain, PlayerPrefs.GetInt (key));
		// Slot 0 holds the starting sword, so the card lands in slot 1.
		if (key == "emptySlots_Sword") Assert.EndsWith ("1-" + Find<Reward_Slot> ("Reward_Slot_0").Name + "-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		Assert.Empty (Engine.Errors);
	}

	// One more pick costs 10 diamonds; with fewer the notice says so and the other cards stay shut.
	[Theory]
	[InlineData (9, 1)]
	[InlineData (10, 2)]
	public void One_More_Pick_Costs_10_Diamonds (int dia, int picks) {
		End (Battle (1, "Hard", new Dictionary<string, object> { ["KillBoss2_Dia"] = dia }), true);
		// Roll 51 deals potions, so each pick adds exactly one potion.
		Deal (51);
		string popup = Play.Type ("click Reward_Slot_0", "click OneMore_Dia", "show");
		if (dia < 10) {
			Assert.Contains ("Notice_Text: Not enough diamonds.", popup);
			Play.Type ("click OK_Button");
		} else {
			Assert.Contains ("Purchase_Text: Pick one more card for 10 diamonds?", popup);
			Assert.Contains ("Touch_RewardMent_Text: Pick one more card!", Play.Type ("click Buy_Button", "show"));
		}
		string after = Play.Type ("click Reward_Slot_1", "show");
		// The offer stays on screen only when the purchase was refused.
		Assert.Equal (dia < 10, after.Contains ("OneMore_Dia"));
		// 9 diamonds stay untouched, while 10 are spent down to 0.
		Assert.Equal (dia % 10, PlayerPrefs.GetInt ("KillBoss2_Dia"));
		Assert.Equal (picks, PlayerPrefs.GetInt ("KillBoss2_Potion_Number"));
		Play.Type ("click Main_Move", "wait 2");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		Assert.Empty (Engine.Errors);
	}
}
