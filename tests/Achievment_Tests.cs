/*
 * Drives the achievements scene through scripted input. Each test seeds save keys, starts a later
 * run in the hub, opens the list, and then checks row texts, claim results and the keys those
 * claims write. Open has to run first, because Row and Rows search the live scene for the list's
 * children. Key reads PlayerPrefs integers after a claim. Day packs a date as month*100+day, the
 * same form the daily test seeds into Daily_OffLine and reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// KillBoss2_Achievment: the list, claims and the daily reset (jobs 10-12).
public class Achievment_Tests {

	// A later run in the hub, then the achievements button. The first hub visit's reward is taken already.
	static void Open (Dictionary<string, object> keys) {
		keys["KillBoss2_Etc_1_Trophy_Value"] = 1;
		keys["KillBoss2_Etc_1_Clear"] = "";
		Play.Start_Hub (keys);
		Play.Type ("click Move_Achievment", "wait 3");
		// Stops the test here if the button press did not reach the achievements scene, so later
		// row lookups never search the hub.
		Assert.Equal ("KillBoss2_Achievment", Engine.Scene_Name);
	}

	// The rows in list order
	static List<Achievment_Slot> Rows () {
		// The rows are the direct children of General, and child index is display order, which the
		// sort checks further down depend on.
		Transform list = GameObject.Find ("General").transform;
		return Enumerable.Range (0, list.childCount).Select (i => list.GetChild (i).GetComponent<Achievment_Slot> ()).ToList ();
	}
	/// <summary>
	/// Single throws when no row or more than one row has this title, so a renamed or duplicated
	/// title fails the test instead of matching the wrong row.
	/// </summary>
	static Achievment_Slot Row (string title) { return Rows ().Single (r => r.Achiev_Title.text == title); }

	static int Key (string key) { return PlayerPrefs.GetInt (key); }
	/// <summary>
	/// Example: 5 March packs to 3*100+5 = 305. Only month and day count, so the same date in
	/// another year packs the same.
	/// </summary>
	static int Day (DateTime d) { return d.Month * 100 + d.Day; }

	[Fact]
	public void The_List_Shows_44_Rows_Sorted_With_Tiers_And_The_Trophy_Total () {
		// Fight_2 at 10 makes Boss Slayer claimable, Growth_7 at 3 puts Mighty at 3 of 5, and
		// Living_2 at 12 with trophy value 2 puts Merchant on a target of 90.
		Open (new Dictionary<string, object> { { "KillBoss2_Fight_2", 10 }, { "KillBoss2_Growth_7", 3 },
			{ "KillBoss2_Living_2", 12 }, { "KillBoss2_Living_2_Trophy_Value", 2 }, { "KillBoss2_Total_Receive", 7 } });
		string shown = Play.Type ("show");
		// Counts the dump lines that begin with the title label, which gives one per row.
		Assert.Equal (44, shown.Split ('\n').Count (l => l.StartsWith ("Achiev_Title: ")));
		Assert.Contains ("Total_Trophy_Text: 7", shown);

		Achievment_Slot mighty = Row ("Mighty");
		Assert.Equal ("Put points in Strength: 5", mighty.Gauge_Title.text);
		Assert.Equal ("3/5", mighty.Gauge_Text.text);
		Assert.Equal ("+500", mighty.Reward_Text.text);
		// 3 of 5 fills 0.6, compared to three decimal places.
		Assert.Equal (0.6f, mighty.Gauge_Image.fillAmount, 3);
		Assert.False (mighty.Receive_Btn.enabled);
		// tier 2 of 5: two trophies won
		Achievment_Slot merchant = Row ("Merchant");
		Assert.Equal ("12/90", merchant.Gauge_Text.text);
		Assert.Equal (new[] { "Achiev_Trophy_1", "Achiev_Trophy_1", "Achiev_Trophy_0", "Achiev_Trophy_0", "Achiev_Trophy_0" },
			merchant.Achiev_Trophy.Select (t => t.sprite.name));

		// a reward waiting first, then the four dailies, then by progress
		List<Achievment_Slot> rows = Rows ();
		Assert.Equal ("Boss Slayer", rows[0].Achiev_Title.text);
		Assert.Equal ("Claim!", rows[0].Gauge_Text.text);
		Assert.True (rows[0].Receive_Btn.enabled);
		Assert.All (rows.Skip (1).Take (4), r => Assert.True (r.Achiev_Daily.activeSelf));
		// Turns each fill into a whole percent. The 0.001 nudge stops a float such as 0.5999 from
		// truncating to 59.
		List<int> progress = rows.Skip (5).Select (r => (int)(r.Gauge_Image.fillAmount * 100 + 0.001f)).ToList ();
		// Checks descending order: sorting the list must leave it unchanged.
		Assert.Equal (progress.OrderByDescending (p => p), progress);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void A_Claim_Pays_Once_Raises_The_Tier_And_Clears_The_Hub_Dot () {
		// Fight_2 at 10 alone leaves Boss Slayer as the only waiting reward, which the hub shows
		// as a mark and a toast.
		Open (new Dictionary<string, object> { { "KillBoss2_Fight_2", 10 } });
		// back in the hub, the waiting reward shows
		string shown = Play.Type ("click Move_Main", "wait 3", "show");
		Assert.Contains ("Achievment_Point: !", shown);
		Assert.Contains ("Achiev_Toast_Title: Boss Slayer", shown);

		Play.Type ("click Move_Achievment", "wait 3");
		int activity = Key ("KillBoss2_Activity");
		// the button is off as soon as it is pressed, and after the list is rebuilt
		Assert.Contains ("No button Receive_Btn", Play.Type ("click Receive_Btn", "click Receive_Btn"));
		// After 1.5 seconds the list has been rebuilt, and the row, now on its next tier, still
		// offers no button.
		Assert.Contains ("No button Receive_Btn", Play.Type ("wait 1.5", "click Receive_Btn"));
		Assert.Equal (activity + 1, Key ("KillBoss2_Activity"));
		Assert.Equal (1, Key ("KillBoss2_Fight_2_Trophy_Value"));
		Assert.Equal (1, Key ("KillBoss2_Total_Receive"));
		// The gauge moves on to the next tier's target: 10 of 50.
		Assert.Equal ("10/50", Row ("Boss Slayer").Gauge_Text.text);
		Assert.Contains ("Total_Trophy_Text: 1", Play.Type ("show"));

		shown = Play.Type ("click Move_Main", "wait 3", "show");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		Assert.DoesNotContain ("Achievment_Point", shown);
		Assert.DoesNotContain ("Achiev_Toast_Title", shown);
		Assert.Empty (Engine.Errors);
	}

	// One row of each category at some tier, its count at the target: flags, gold, diamonds or a star
	[Theory]
	[InlineData ("Fight_2", 2, 200, "Boss Slayer", "KillBoss2_Activity", 5)]
	[InlineData ("Growth_7", 1, 15, "Mighty", "KillBoss2_Gold", 1000)]
	[InlineData ("Living_1", 3, 60, "Shopper", "KillBoss2_Dia", 10)]
	[InlineData ("Etc_3", 4, 550, "Hardcore", "KillBoss2_TotalStar", 1)]
	public void Each_Tier_Has_Its_Target_And_Reward (string row, int tier, int target, string title, string paid, int reward) {
		// Setting the count exactly at that tier's target makes the row claimable; for example,
		// Fight_2 at 200 with trophy value 2.
		Open (new Dictionary<string, object> { { "KillBoss2_" + row, target }, { "KillBoss2_" + row + "_Trophy_Value", tier } });
		Assert.EndsWith (": " + target, Row (title).Gauge_Title.text);
		Assert.Equal ("+" + reward, Row (title).Reward_Text.text);
		int before = Key (paid);
		Play.Type ("click Receive_Btn", "wait 1.5");
		// The reward lands on the key named by the case; for example, Growth_7 pays 1000 gold and
		// Etc_3 pays one star.
		Assert.Equal (before + reward, Key (paid));
		Assert.Equal (tier + 1, Key ("KillBoss2_" + row + "_Trophy_Value"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void A_Daily_Row_Pays_Gold_Once_A_Day () {
		// Fight_0 at 3 completes Daily Battle.
		Open (new Dictionary<string, object> { { "KillBoss2_Fight_0", 3 } });
		int gold = Key ("KillBoss2_Gold");
		Play.Type ("click Receive_Btn", "wait 1.5");
		Assert.Equal (gold + 300, Key ("KillBoss2_Gold"));
		// The daily claim also counts toward Etc_0, which Daily Bonus shows as n/3.
		Assert.Equal (1, Key ("KillBoss2_Etc_0"));
		Assert.Equal ("Complete", Row ("Daily Battle").Gauge_Text.text);
		Assert.Contains ("No button Receive_Btn", Play.Type ("click Receive_Btn"));
		Assert.Empty (Engine.Errors);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void The_Daily_Rows_Reset_On_A_New_Day (bool new_day) {
		// Yesterday's packed day in Daily_OffLine makes the scene reset Fight_0, its Clear text
		// and Etc_0. Today's packed day keeps the saved progress.
		Open (new Dictionary<string, object> { { "KillBoss2_Fight_0", 3 }, { "KillBoss2_Fight_0_Clear", "Complete" }, { "KillBoss2_Etc_0", 2 },
			{ "Daily_OffLine", Day (new_day ? DateTime.Now.AddDays (-1) : DateTime.Now) } });
		Assert.Equal (new_day ? "0/3" : "Complete", Row ("Daily Battle").Gauge_Text.text);
		Assert.Equal (new_day ? "0/3" : "2/3", Row ("Daily Bonus").Gauge_Text.text);
		Assert.Equal (new_day ? 0 : 3, Key ("KillBoss2_Fight_0"));
		// In both cases the scene writes today's packed day back.
		Assert.Equal (Day (DateTime.Now), Key ("Daily_OffLine"));
		Assert.Empty (Engine.Errors);
	}
}
