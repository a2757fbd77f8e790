/*
 * Drives the item store and the cash store end to end through Play, starting each test at the hub
 * with seeded save keys and clicking in as a player would. Enter seeds the random source, starts
 * the hub, clicks a store button and checks the scene tag in the shown text. Store_With first
 * fills all eight shop cards with one offer and stamps the restock time as now. The tests then
 * type clicks, waits and key presses, read back the shown text or PlayerPrefs, and most end by
 * asserting that Engine.Errors is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// KillBoss2_ItemStore and KillBoss2_CashStore, reached from the hub as a player would (jobs 13-17).
public class Store_Tests {

	/// <summary>
	/// Saved shop string in index-item-type-grade form, with eight ';'-terminated entries for
	/// indices 0 to 7.
	/// </summary>
	const string Eight_Swords = "0-No_1-Sword-Common;1-No_1-Sword-Common;2-No_1-Sword-Common;3-No_1-Sword-Common;4-No_1-Sword-Common;5-No_1-Sword-Common;6-No_1-Sword-Common;7-No_1-Sword-Common;";

	// The hub with these save keys, then into a store through its hub button.
	static string Enter (string move, Dictionary<string, object> keys) {
		// A fixed seed of 1 makes every run roll the same restocks.
		UnityEngine.Random.Source = new System.Random (1);
		Play.Start_Hub (keys);
		string shown = Play.Type ("click " + move, "wait 3", "show");
		Assert.Contains (move == "Move_ItemStore" ? "[KillBoss2_ItemStore]" : "[KillBoss2_CashStore]", shown);
		return shown;
	}

	// An item store whose 8 cards hold this offer (saved offers restocked just now).
	static string Store_With (string offer, Dictionary<string, object> keys) {
		// For the offer "No_1-Sword-Common" this builds
		// "0-No_1-Sword-Common;1-No_1-Sword-Common;…7-No_1-Sword-Common;".
		keys["content_Shop"] = string.Concat (Enumerable.Range (0, 8).Select (i => i + "-" + offer + ";"));
		// A restock time of now keeps these cards from being replaced on entry.
		keys["ResetItem_Time"] = Clock (DateTime.Now);
		return Enter ("Move_ItemStore", keys);
	}

	/// <summary>
	/// Packs a time of day as 1HHMMSS, so 14:05:09 becomes 100000 + 140000 + 500 + 9 = 240509.
	/// </summary>
	static int Clock (DateTime t) { return 100000 + t.Hour * 10000 + t.Minute * 100 + t.Second; }

	static int Key (string k) { return PlayerPrefs.GetInt (k); }

	static int Lines (string shown, string start) { return shown.Split ('\n').Count (l => l.StartsWith (start)); }

	static string Notice (int n) { return "Notice_Text: " + Json_Translation_Script.Translation_Main_Etc (n); }

	[Fact]
	public void Store_Shows_Eight_Offers_And_Restocks_When_The_Countdown_Ends () {
		// saved offers restocked almost 30 minutes ago (not before midnight)
		int ago = Math.Min (1790, (int)DateTime.Now.TimeOfDay.TotalSeconds);
		string shown = Enter ("Move_ItemStore", new Dictionary<string, object> {
			{ "content_Shop", Eight_Swords }, { "ResetItem_Time", Clock (DateTime.Now.AddSeconds (-ago)) } });

		Assert.Equal (8, shown.Split ('\n').Count (l => l == "ItemName_Text: " + Json_Translation_Script.Translation_Inven (31)));
		Assert.Equal (8, shown.Split ('\n').Count (l => l == "GradeName_Text: <" + Json_Translation_Script.Translation_Inven (23) + ">"));
		Assert.Equal (8, shown.Split ('\n').Count (l => l == "Price_Text: 260"));
		Assert.Matches ("ShopTime_Text: \\d\\d:\\d\\d", shown);
		Assert.Equal (Eight_Swords, PlayerPrefs.GetString ("content_Shop"));

		// Waits out the rest of the 30 minutes (1800 - ago seconds) plus a 2-second margin.
		Play.Type ("wait " + (1800 - ago + 2));
		string[] offers = PlayerPrefs.GetString ("content_Shop").Split (new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal (8, offers.Length);
		Assert.NotEqual (Eight_Swords, PlayerPrefs.GetString ("content_Shop"));
		Assert.Empty (Engine.Errors);
	}

	// Restocks on every visit: grades Common 51/93, Rare 20/93, Unique 15/93, Legendary 7/93; items No_1..No_12 of the three types.
	[Fact]
	public void Restock_Rolls_Grades_By_Their_Odds_Among_The_First_Twelve_Items () {
		Enter ("Move_ItemStore", new Dictionary<string, object> ());
		List<string[]> offers = new List<string[]> ();
		// Twenty visits of 8 cards each should yield the 160 offers asserted below.
		for (int visit = 0; visit < 20; visit++) {
			offers.AddRange (PlayerPrefs.GetString ("content_Shop").Split (new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select (o => o.Split ('-')));
			// Emptying the saved string before each revisit means a visit that does not restock
			// adds no entries and the count falls short.
			PlayerPrefs.SetString ("content_Shop", "");
			Play.Type ("key escape", "wait 2.5", "click Move_ItemStore", "wait 2");
		}
		Assert.Equal (160, offers.Count);
		// o[1] looks like "No_7", and Substring(3) leaves the number "7".
		Assert.All (offers, o => Assert.InRange (int.Parse (o[1].Substring (3)), 1, 12));
		Assert.Equal (new[] { "Armor", "Shield", "Sword" }, offers.Select (o => o[2]).Distinct ().OrderBy (t => t));
		Dictionary<string, int> grades = offers.GroupBy (o => o[3]).ToDictionary (g => g.Key, g => g.Count ());
		// With 160 offers the expected counts are about 88 Common, 34 Rare, 26 Unique and 12
		// Legendary, and each range brackets its own figure.
		Assert.InRange (grades["Common"], 65, 110);
		Assert.InRange (grades["Rare"], 20, 50);
		Assert.InRange (grades["Unique"], 12, 40);
		Assert.InRange (grades["Legendary"], 3, 24);
		Assert.Empty (Engine.Errors);
	}

	// Gold once the item's stage is cleared (Item.Item_Value_Keyin prices), else diamonds:
	// (stage needed - stage cleared) * 2 + stage needed * 3, times 1.5 / 2.2 / 3 by grade.
	[Theory]
	[InlineData ("No_1-Sword-Common", 0, "KillBoss2_Gold", 260)]
	[InlineData ("No_1-Shield-Rare", 0, "KillBoss2_Gold", 520)]
	[InlineData ("No_3-Armor-Legendary", 5, "KillBoss2_Gold", 4456)]
	[InlineData ("No_5-Shield-Unique", 1, "KillBoss2_Dia", 39)]
	[InlineData ("No_12-Armor-Legendary", 0, "KillBoss2_Dia", 165)]
	public void Buying_A_Card_Charges_Its_Price_Stores_The_Item_And_Leaves_It_Sold_Out (string offer, int cleared, string money, int price) {
		string type = offer.Split ('-')[1];
		// The seeded balance equals the price exactly, so a successful purchase must leave it at
		// zero.
		string shown = Store_With (offer, new Dictionary<string, object> { { "KillBoss2_ClearStage", cleared }, { money, price } });
		Assert.Contains ("Price_Text: " + price, shown);

		shown = Play.Type ("click Shop_Slot", "click Item_Purchase", "click Buy_Button", "show");
		Assert.Equal (0, Key (money));
		// Slot 0 of the type's inventory already holds a Common No_1, so the bought item is
		// appended at index 1.
		Assert.Equal ("0-No_1-" + type + "-Common;1-" + offer + ";", PlayerPrefs.GetString ("content_" + type));
		Assert.Equal (6, Key ("emptySlots_" + type));
		Assert.Equal (1, Key ("KillBoss2_Living_1"));
		Assert.Equal (1, Lines (shown, "SoldOut_Text: SOLD OUT"));

		// Leaving and coming back inside the restock window keeps the bought card sold out while
		// the other seven still show their price.
		shown = Play.Type ("click Move_Main", "wait 3", "click Move_ItemStore", "wait 3", "show");
		Assert.Equal (1, Lines (shown, "SoldOut_Text: SOLD OUT"));
		Assert.Equal (7, Lines (shown, "Price_Text: " + price));
		Assert.Empty (Engine.Errors);
	}

	/// <summary>
	/// Each case seeds one key so that it blocks the purchase: a full inventory of that type, gold
	/// one short of the 260 price, or too few diamonds.
	/// </summary>
	[Theory]
	[InlineData ("No_1-Sword-Common", "emptySlots_Sword", 0, 17)]
	[InlineData ("No_1-Shield-Common", "emptySlots_Shield", 0, 18)]
	[InlineData ("No_1-Armor-Common", "emptySlots_Armor", 0, 19)]
	[InlineData ("No_1-Sword-Common", "KillBoss2_Gold", 259, 21)]
	[InlineData ("No_5-Sword-Common", "KillBoss2_Dia", 17, 22)]
	public void A_Refused_Purchase_Shows_Its_Notice_And_Changes_Nothing (string offer, string key, int value, int notice) {
		Store_With (offer, new Dictionary<string, object> { { "KillBoss2_ClearStage", 1 }, { key, value } });
		string shown = Play.Type ("click Shop_Slot", "click Item_Purchase", "click Buy_Button", "show");
		Assert.Contains (Notice (notice), shown);
		// The blocking key, the sword inventory and shop card 0 must all be left as they were
		// seeded.
		Assert.Equal (value, Key (key));
		Assert.Equal ("0-No_1-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		Assert.StartsWith ("0-" + offer + ";", PlayerPrefs.GetString ("content_Shop"));
		Assert.DoesNotContain ("SOLD OUT", shown);
		Assert.Empty (Engine.Errors);
	}

	/// <summary>
	/// The cash store opens on the diamond tab, shown as 10EA. Left arrows step to the flag tab
	/// (2EA), then to gold (1750), then back to diamonds, and a single right arrow goes straight to
	/// gold.
	/// </summary>
	[Fact]
	public void Cash_Store_Arrows_Switch_Diamond_Flag_Gold () {
		Assert.Contains ("Amount_Text_0: 10EA", Enter ("Move_CashStore", null));
		Assert.Contains ("Amount_Text_0: 2EA", Play.Type ("click Cash_Left_Button", "show"));
		Assert.Contains ("Amount_Text_0: 1750", Play.Type ("click Cash_Left_Button", "show"));
		Assert.Contains ("Amount_Text_0: 10EA", Play.Type ("click Cash_Left_Button", "show"));
		Assert.Contains ("Amount_Text_0: 1750", Play.Type ("click Cash_Right_Button", "show"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Money_Purchases_Reach_Billing_Which_Declines_And_Grants_Nothing () {
		Enter ("Move_CashStore", null);
		// The returned text includes billing messages, which show that both real-money buttons
		// reached billing.
		string said = Play.Type ("click Cash_Buy_2", "click Event_Button");
		Assert.Contains ("Purchase of killboss2_diamond_91ea declined", said);
		Assert.Contains ("Purchase of killboss2_lunch_evnet_1 declined", said);
		Assert.Equal (0, Key ("KillBoss2_Dia"));
		Assert.Equal ("", PlayerPrefs.GetString ("KillBoss2_LuchEvent_1"));
		Assert.Empty (Engine.Errors);
	}

	// Left arrows from Diamond: 1 = Flag, 2 = Gold.
	[Theory]
	[InlineData (1, "Cash_Buy_1", 5, "KillBoss2_Activity_Cash", 12)]
	[InlineData (1, "Cash_Buy_4", 49, "KillBoss2_Activity_Max", 15)]
	[InlineData (2, "Cash_Buy_4", 150, "KillBoss2_Gold", 105000)]
	public void Diamonds_Buy_Flags_The_Flag_Cap_Or_Gold_Unless_Too_Few (int lefts, string slot, int dia, string key, int after) {
		// The number of left arrows picks the tab, following the comment above.
		string[] tab = Enumerable.Repeat ("click Cash_Left_Button", lefts).ToArray ();
		// Unseeded start values: no bought flags, a cap of 10 and no gold.
		int before = new Dictionary<string, int> { { "KillBoss2_Activity_Cash", 0 }, { "KillBoss2_Activity_Max", 10 }, { "KillBoss2_Gold", 0 } }[key];

		// One diamond fewer than the price should raise the insufficient-funds notice and spend
		// nothing.
		Enter ("Move_CashStore", new Dictionary<string, object> { { "KillBoss2_Dia", dia - 1 } });
		string shown = Play.Type (tab.Concat (new[] { "click " + slot, "click Buy_Button", "show" }).ToArray ());
		Assert.Contains (Notice (10), shown);
		Assert.Equal (dia - 1, Key ("KillBoss2_Dia"));
		Assert.Equal (before, Key (key));

		// Topping up to the exact price and retrying after OK should spend every diamond. With
		// Cash_Buy_4 on the flag tab, 49 diamonds raise the cap from 10 to 15.
		PlayerPrefs.SetInt ("KillBoss2_Dia", dia);
		Play.Type ("click OK_Button", "click " + slot, "click Buy_Button");
		Assert.Equal (0, Key ("KillBoss2_Dia"));
		Assert.Equal (after, Key (key));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Flag_Cap_Slot_Is_Greyed_Once_The_Cap_Is_15 () {
		// A cap already at 15 turns slot 4 into an inert grey slot, so the click opens no purchase
		// dialog and the 100 diamonds stay.
		Enter ("Move_CashStore", new Dictionary<string, object> { { "KillBoss2_Activity_Max", 15 }, { "KillBoss2_Dia", 100 } });
		string shown = Play.Type ("click Cash_Left_Button", "click Cash_Buy_4", "show");
		Assert.DoesNotContain ("Purchase_Text", shown);
		Assert.Equal (100, Key ("KillBoss2_Dia"));
		// The slot image is tinted a dark grey of 50/255 on each channel, at full alpha.
		Assert.Equal (new Color (50 / 255f, 50 / 255f, 50 / 255f, 1), GameObject.Find ("Cash_SlotButton_4").GetComponent<UnityEngine.UI.Image> ().color);
	}

	[Theory]
	[InlineData ("Move_ItemStore", "key escape")]
	[InlineData ("Move_ItemStore", "click Move_Main")]
	[InlineData ("Move_CashStore", "key escape")]
	public void Escape_And_The_Back_Button_Return_To_The_Hub (string move, string back) {
		// Both Escape and the back button should bring the player back to the hub within 3
		// seconds.
		Enter (move, null);
		Assert.Contains ("[KillBoss2_Main]", Play.Type (back, "wait 3", "show"));
		Assert.Empty (Engine.Errors);
	}
}
