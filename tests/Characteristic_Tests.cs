/*
 * Exercises the masteries scene. Each test seeds whole-number save keys from a compact string,
 * opens the scene from the hub, clicks a slot by name and then Imporve_Button, Undo_Button or
 * Reset_Button, and checks the shown text and the saved keys. Character plus the slot name holds
 * that slot's points, ChaType plus the tree name holds the points spent in that tree, and
 * KillBoss2_RemainStar holds the stars still to spend. The refusal tests only compare keys before
 * and after the click, so a refused action has to leave both the slot's points and the stars
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// KillBoss2_Characteristic: the masteries book (jobs 18-19).
public class Characteristic_Tests {

	// "key=value;..." -> save keys, all whole numbers
	static Dictionary<string, object> Keys (string keys) {
		// Example: "A=1;B=2" gives A->1 and B->2. An entry without '=' or with a non-number value
		// throws, and so does a repeated key in ToDictionary.
		return keys.Split (';').Select (k => k.Split ('=')).ToDictionary (k => k[0], k => (object)int.Parse (k[1]));
	}

	// A later run in the hub, then the masteries button
	static void Open (string keys) {
		Play.Start_Hub (Keys (keys));
		// The three-second wait covers the scene change, and the name check stops the test before
		// any slot click lands in the hub.
		Play.Type ("click Move_Characteristic", "wait 3");
		Assert.Equal ("KillBoss2_Characteristic", Engine.Scene_Name);
	}

	/// <summary>
	/// PlayerPrefs returns 0 for a missing key, which the refusal tests rely on for slots that were
	/// never seeded.
	/// </summary>
	static int Key (string key) { return PlayerPrefs.GetInt (key); }

	[Fact]
	public void Selecting_A_Slot_Shows_Its_Details () {
		// With no points spent, Reinforcement shows +0 now and +2 after one point.
		Open ("KillBoss2_RemainStar=3");
		string shown = Play.Type ("click Reinforcement", "show");
		Assert.Contains ("Charac_Name_Text: Reinforcement", shown);
		Assert.Contains ("Character_Detail_Text: Adds attack power.", shown);
		Assert.Contains ("Before_Val_Text: +0", shown);
		Assert.Contains ("After_Val_Text: +2", shown);
		Assert.Contains ("Need_CharacType_Text: Required Strength", shown);
		Assert.Contains ("NeedMin_StarText: 0", shown);
		Assert.Contains ("Remain_StarText: 3EA", shown);
		Assert.Contains ("Improve_Text: 0/5", shown);
		// a skill not taken yet has no value now
		shown = Play.Type ("click Attack of beginner", "show");
		Assert.Contains ("Before_Val_Text: -", shown);
		Assert.Contains ("After_Val_Text: x120%", shown);
		Assert.Contains ("NeedMin_StarText: 5", shown);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Spending_Stars_Raises_The_Slot_And_The_Hub_Profile () {
		// Two stars: one is spent here, and one is left for the marker check back in the hub.
		Open ("KillBoss2_RemainStar=2;KillBoss2_TotalStar=2");
		string shown = Play.Type ("click Light weight", "click Imporve_Button", "show");
		Assert.Contains ("Improve_Text: 1/5", shown);
		Assert.Contains ("Remain_StarText: 1EA", shown);
		Assert.Contains ("Strength_Text: Strength: 1", shown);
		Assert.Contains ("Light weight Point: 1/5", shown);
		Assert.Equal (1, Key ("CharacterLight weight"));
		// One point moves Light weight Value from 13, its value with no points (as the reset test
		// shows), to 14.
		Assert.Equal (14, Key ("Light weight Value"));
		Assert.Equal (1, Key ("ChaTypeSTRENGTH"));
		Assert.Equal (1, Key ("KillBoss2_Growth_7"));
		Assert.Equal (1, Key ("KillBoss2_RemainStar"));
		// back in the hub: the weight cap has grown, a star is still waiting
		shown = Play.Type ("click Move_Main", "wait 3", "show");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		// 11/14: the hub's weight cap has picked up the new value.
		Assert.Contains ("Weight_Text: 11/14", shown);
		Assert.NotNull (GameObject.Find ("Masteries_Point"));
		// the last star spent, the red dot goes
		Play.Type ("click Move_Characteristic", "wait 3", "click Light weight", "click Imporve_Button", "click Move_Main", "wait 3");
		Assert.Equal (0, Key ("KillBoss2_RemainStar"));
		Assert.Null (GameObject.Find ("Masteries_Point"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Undo_Gives_A_Point_Back_And_Reset_A_Whole_Tree () {
		// STRENGTH 7 is Light weight 5 plus Reinforcement 2. Iron jail sits in the AGILITY tree,
		// which the reset must leave alone.
		Open ("CharacterLight weight=5;CharacterReinforcement=2;ChaTypeSTRENGTH=7;CharacterIron jail=1;ChaTypeAGILITY=1;KillBoss2_RemainStar=0");
		Play.Type ("click Reinforcement", "click Undo_Button");
		Assert.Equal (1, Key ("CharacterReinforcement"));
		// Undo moves one point back: Reinforcement goes from 2 to 1, STRENGTH from 7 to 6, and one
		// star returns.
		Assert.Equal (6, Key ("ChaTypeSTRENGTH"));
		Assert.Equal (1, Key ("KillBoss2_RemainStar"));
		string shown = Play.Type ("click Reset_Button", "show");
		Assert.Equal (0, Key ("CharacterLight weight"));
		Assert.Equal (0, Key ("CharacterReinforcement"));
		Assert.Equal (13, Key ("Light weight Value"));
		Assert.Equal (0, Key ("ChaTypeSTRENGTH"));
		// Reset refunds the six STRENGTH points left after the undo, on top of the star already
		// returned: 1 + 6 = 7.
		Assert.Equal (7, Key ("KillBoss2_RemainStar"));
		Assert.Equal (1, Key ("CharacterIron jail"));
		Assert.Contains ("Remain_StarText: 7EA", shown);
		Assert.Empty (Engine.Errors);
	}

	[Theory]
	[InlineData ("Reinforcement", "KillBoss2_RemainStar=3")]		// the slot above isn't full
	[InlineData ("Attack of beginner", "CharacterLight weight=4;ChaTypeSTRENGTH=4;KillBoss2_RemainStar=3")]		// too few strength points
	[InlineData ("Light weight", "CharacterLight weight=5;ChaTypeSTRENGTH=5;KillBoss2_RemainStar=3")]		// at max
	[InlineData ("Light weight", "KillBoss2_RemainStar=0")]		// no star left
	[InlineData ("Vitality", "CharacterLight weight=5;CharacterReinforcement=5;CharacterAttack of beginner=1;ChaTypeSTRENGTH=11;KillBoss2_RemainStar=3")]		// another skill taken
	public void Improve_Is_Refused (string slot, string keys) {
		Open (keys);
		// These readings are taken after the scene opens, so only the refused click is measured.
		int point = Key ("Character" + slot), stars = Key ("KillBoss2_RemainStar");
		Play.Type ("click " + slot, "click Imporve_Button");
		Assert.Equal (point, Key ("Character" + slot));
		Assert.Equal (stars, Key ("KillBoss2_RemainStar"));
		Assert.Empty (Engine.Errors);
	}

	[Theory]
	[InlineData ("Reinforcement", "CharacterLight weight=5;ChaTypeSTRENGTH=5")]		// no point to give back
	[InlineData ("Light weight", "CharacterLight weight=5;CharacterReinforcement=1;ChaTypeSTRENGTH=6")]		// the slot below has points
	[InlineData ("Light weight", "CharacterLight weight=5;CharacterAttack of beginner=1;ChaTypeSTRENGTH=6")]		// a taken skill needs 5 strength
	public void Undo_Is_Refused (string slot, string keys) {
		Open (keys);
		int point = Key ("Character" + slot);
		Play.Type ("click " + slot, "click Undo_Button");
		Assert.Equal (point, Key ("Character" + slot));
		// No case seeds stars, so any refund would show up here as a non-zero count.
		Assert.Equal (0, Key ("KillBoss2_RemainStar"));
		Assert.Empty (Engine.Errors);
	}
}
