/*
 * Drives the inventory scene with a seeded sword list and checks the screen dump and the save
 * strings after each action. Open writes the sword and shield contents, slot counts, gold and
 * diamonds, then enters from the hub. Tap presses a slot's button directly and steps one frame.
 * Strip reads a recipe row as item names. Content strings are semicolon-ended entries of slot
 * index, item name, type and grade, and the tests compare them whole, so they check both where
 * items sit and what each one is.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// KillBoss2_Inventory from the hub: browse, equip, move, sell, craft, buy slots (jobs 20-25).
public class Inventory_Tests {
	// Slot 1 the equipped Wooden Sword (No_1), 2 a No_3, 3 and 4 the rest of No_3's recipe (No_1, No_2), 5 a No_20.
	const string Swords = "0-No_1-Sword-Common;1-No_3-Sword-Common;2-No_1-Sword-Common;3-No_2-Sword-Common;4-No_20-Sword-Common;";

	static string Open (string swords = Swords, int gold = 5000, int dia = 0, int slots = 8) {
		// Every entry ends with ';', so counting them gives the item count; the default five items
		// in 8 slots leave 3 empty.
		Play.Start_Hub (new Dictionary<string, object> {
			{ "content_Sword", swords }, { "slots_Sword", slots }, { "emptySlots_Sword", slots - swords.Count (c => c == ';') },
			{ "content_Shield", "0-No_1-Shield-Common;1-No_4-Shield-Rare;" }, { "emptySlots_Shield", 6 },
			{ "KillBoss2_Gold", gold }, { "KillBoss2_Dia", dia } });
		return Play.Type ("click Move_Inventory", "wait 3", "show");
	}

	/// <summary>
	/// The prefab list is zero-based while item names start at No_1, so No_k sits at k-1.
	/// </summary>
	static Item Sword (int k) { return Item_Prefabs.Swords[k - 1].GetComponent<Item> (); }

	static IEnumerable<Slot> Slots (string parent) {
		Transform t = GameObject.Find (parent).transform;
		// Skips hidden children and children without a Slot, so positions follow what is visible.
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild (i).gameObject.activeInHierarchy && t.GetChild (i).GetComponent<Slot> () != null) yield return t.GetChild (i).GetComponent<Slot> ();
	}

	// A tap on a slot: the inventory's numbered n, or a recipe strip's i-th.
	static string Tap (int n, string parent = "Parent_BaseInven") {
		// The main grid is matched by its shown slot number, because scrolling changes which slots
		// are visible; First throws if that number is off screen. Recipe strips are matched by
		// position.
		Slot slot = parent == "Parent_BaseInven" ? Slots (parent).First (s => s.Slot_Num.text == n.ToString ()) : Slots (parent).ElementAt (n);
		// Invokes the click handlers without a pointer event, then one step lets the scene react
		// before the dump.
		slot.GetComponent<Button> ().onClick.Invoke ();
		Engine.Step ();
		return Play.Type ("show");
	}

	// A recipe strip's items; "grey" where the player owns none.
	static string Strip (string parent) {
		// A red channel below 1 marks a tinted image, which is reported as grey.
		return string.Join (",", Slots (parent).Select (s => s.CurrentItem.Enum_State () + (s.Item_Image.GetComponent<Image> ().color.r < 1 ? " grey" : "")));
	}

	[Fact]
	public void Browse_Shows_Details_Categories_And_Scrolls () {
		// With 11 slots, each MoveRight shifts the window by one slot, so after three moves the
		// window ends at slot 11 and MoveRight_Rock appears.
		string shown = Open (slots: 11);
		Assert.Equal ("KillBoss2_Inventory", Engine.Scene_Name);
		Assert.Contains ("GradeName_Text: <Common>", shown);
		Assert.Contains ("ItemName_Text: Wooden Sword", shown);
		Assert.Contains ("ItemState_Val1_Text: " + Sword (1).Common_Stat_1, shown);
		Assert.Contains ("Sell_Gold_Text: " + Sword (1).Common_SellGold, shown);
		Assert.Contains ("Upgrade_Cost_Text: " + Sword (1).Common_CombinationGold, shown);

		Assert.Contains ("ItemName_Text: Iron Sword", Tap (2));
		// Tapping No_3 fills three strips: the items it can become (none owned), the item itself,
		// and its ingredients.
		Assert.Equal ("No_3SwordRare grey,No_5SwordCommon grey,No_7SwordCommon grey,No_9SwordCommon grey", Strip ("Parent_Highrank"));
		Assert.Equal ("No_3SwordCommon", Strip ("Parent_Primary"));
		Assert.Equal ("No_1SwordCommon,No_1SwordCommon,No_2SwordCommon", Strip ("Parent_Secondary"));

		Assert.Equal ("1,2,3,4,5,6,7,8", string.Join (",", Slots ("Parent_BaseInven").Select (s => s.Slot_Num.text)));
		Assert.DoesNotContain ("MoveRight_Rock", Play.Type ("click MoveRight", "click MoveRight", "show"));
		Assert.Contains ("MoveRight_Rock", Play.Type ("click MoveRight", "show"));
		Assert.Equal ("4,5,6,7,8,9,10,11", string.Join (",", Slots ("Parent_BaseInven").Select (s => s.Slot_Num.text)));
		// The shield list's second slot holds No_4, graded Rare.
		Assert.Contains ("GradeName_Text: <Rare>", Play.Type ("click Catagory_Shield") + Tap (2));
		Assert.Empty (Engine.Errors);
	}

	// Weight limit 13 (the seed's "Light weight Value"), shield 3 and armor 5 on: a sword of 5 fits, one of 6 doesn't.
	[Theory]
	[InlineData (15, true)]
	[InlineData (16, false)]
	public void Equip_Writes_The_Save_Within_The_Weight_Limit (int k, bool fits) {
		Open ("0-No_1-Sword-Common;1-No_" + k + "-Sword-Common;");
		Tap (2);
		string shown = Play.Type ("click Equip_Button", "show");
		// Sword_Equip is the saved index of the equipped slot: 1 after a fit, still 0 after a
		// refusal.
		Assert.Equal (fits ? 1 : 0, PlayerPrefs.GetInt ("Sword_Equip"));
		Assert.Equal (fits ? "No_" + k : "No_1", PlayerPrefs.GetString ("KillBoss2_Sword_ItemName"));
		if (fits) {
			Assert.Equal (Sword (k).Common_Stat_1, PlayerPrefs.GetInt ("KillBoss2_Sword_AtkPower"));
			Assert.Equal (Sword (k).Common_Stat_2, PlayerPrefs.GetInt ("KillBoss2_Sword_AtkSpeed"));
			Assert.Contains ("AtkPower_Text: " + Sword (k).Common_Stat_1, shown);
			Assert.Contains ("Weight_Text: 13/13", shown);
		} else Assert.Contains ("Notice_Text: Too heavy", shown);
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Move_Swaps_And_Saves_But_Not_Onto_The_Equipped_Slot () {
		Open ();
		Tap (2);
		Play.Type ("click Move_Icon");
		Tap (7);
		// The item from index 1 now sits at index 6, the seventh slot shown.
		Assert.Equal ("0-No_1-Sword-Common;2-No_1-Sword-Common;3-No_2-Sword-Common;4-No_20-Sword-Common;6-No_3-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		Tap (4);
		Play.Type ("click Move_Icon");
		Tap (7);
		// A move onto an occupied slot swaps the two items: No_2 from index 3 and No_3 from index
		// 6 trade places.
		Assert.Equal ("0-No_1-Sword-Common;2-No_1-Sword-Common;3-No_3-Sword-Common;4-No_20-Sword-Common;6-No_2-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		Play.Type ("click Move_Icon");
		Assert.Contains ("Notice_Text: You can't move an item onto the equipped slot.", Tap (1));
		// The refused move leaves index 6 still holding No_2.
		Assert.Contains ("6-No_2", PlayerPrefs.GetString ("content_Sword"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void Sell_Pays_And_Frees_The_Slot_But_Not_The_Equipped_Item () {
		Open ();
		Tap (4);
		// Buy_Button is pressed after Sell_Button to complete the sale.
		Play.Type ("click Sell_Button", "click Buy_Button");
		// Slot 4 (index 3) held No_2, so gold rises by No_2's sell price.
		Assert.Equal (5000 + Sword (2).Common_SellGold, PlayerPrefs.GetInt ("KillBoss2_Gold"));
		Assert.Equal ("0-No_1-Sword-Common;1-No_3-Sword-Common;2-No_1-Sword-Common;4-No_20-Sword-Common;", PlayerPrefs.GetString ("content_Sword"));
		// Four items in 8 slots leave 4 empty.
		Assert.Equal (4, PlayerPrefs.GetInt ("emptySlots_Sword"));
		Tap (1);
		Assert.Contains ("Notice_Text: You can't sell an equipped item.", Play.Type ("click Sell_Button", "click Buy_Button", "show"));
		Assert.StartsWith ("0-No_1", PlayerPrefs.GetString ("content_Sword"));
		Assert.Empty (Engine.Errors);
	}

	[Fact]
	public void A_Category_Selects_Its_Only_Item_In_Its_Last_Slot () {
		// The only armor sits at index 7 and is equipped there, so choosing the category has to
		// select that last slot rather than the first.
		Play.Start_Hub (new Dictionary<string, object> { { "content_Armor", "7-No_1-Armor-Common;" }, { "Armor_Equip", 7 } });
		string shown = Play.Type ("click Move_Inventory", "wait 4", "click Catagory_Armor", "show");
		Assert.Contains ("ItemName_Text: Cloth Shirt", shown);
		Assert.Contains ("Sell_Gold_Text: " + Item_Prefabs.Armors[0].GetComponent<Item> ().Common_SellGold, shown);
		Assert.Contains ("Notice_Text: You can't sell an equipped item.", Play.Type ("click Sell_Button", "click Buy_Button", "show"));
		Assert.Empty (Engine.Errors);
	}

	// Combination: No_3 from No_1, No_1, No_2. Reinforce: a Rare No_1 from three Common ones.
	[Theory]
	[InlineData (Swords, 2, -1, 5000, "0-No_3-Sword-Common;1-No_3-Sword-Common;4-No_20-Sword-Common;")]
	[InlineData (Swords, 2, -1, 100, Swords)]
	[InlineData ("0-No_1-Sword-Common;1-No_1-Sword-Common;2-No_1-Sword-Common;", 1, 0, 5000, "0-No_1-Sword-Rare;")]
	[InlineData ("0-No_1-Sword-Common;1-No_1-Sword-Common;", 1, 0, 5000, null)]
	public void Craft_Takes_Ingredients_And_Gold (string swords, int slot, int highrank, int gold, string after) {
		// The cases are: a full No_3 combination, the same with too little gold, a Rare
		// reinforcement from three No_1, and a reinforcement with one No_1 short.
		Open (swords, gold);
		Tap (slot);
		// A negative highrank stays on the tapped item's combination; otherwise the i-th Highrank
		// item is picked as the target.
		if (highrank >= 0) Tap (highrank, "Parent_Highrank");
		Item made = Slots ("Parent_Primary").First ().CurrentItem;
		// Expected cost comes from the Primary item: its combination cost or its reinforce cost.
		int cost = highrank < 0 ? made.Combination_Cost_Return () : made.Reinforce_Cost_Return ();
		string shown = Play.Type ("show");
		if (after == null) {
			// Two No_1 are owned, the third is greyed, and no Reinforce_Button is offered.
			Assert.Equal ("No_1SwordCommon,No_1SwordCommon,No_1SwordCommon grey", Strip ("Parent_Secondary"));
			Assert.DoesNotContain ("Reinforce_Button", shown);
			return;
		}
		shown = Play.Type ("click Reinforce_Button", "click Buy_Button", "show");
		Assert.Equal (after, PlayerPrefs.GetString ("content_Sword"));
		// The too-little-gold case expects the save to stay exactly as seeded.
		if (after == swords) {
			Assert.Contains ("Notice_Text: Not enough gold.", shown);
			return;
		}
		Assert.Equal (gold - cost, PlayerPrefs.GetInt ("KillBoss2_Gold"));
		// In both crafting cases the made item ends at index 0, and the equip index is 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("Sword_Equip"));
		// The empty count follows the items left in 8 slots.
		Assert.Equal (8 - after.Count (c => c == ';'), PlayerPrefs.GetInt ("emptySlots_Sword"));
		Assert.Empty (Engine.Errors);
	}

	[Theory]
	[InlineData (10, 11)]
	[InlineData (9, 8)]
	public void Buying_Slots_Costs_10_Diamonds (int dia, int slots) {
		// Five seeded swords in 8 slots, with the lock shown from the start.
		Assert.Contains ("MoveRight_Rock", Open (dia: dia));
		string shown = Play.Type ("click MoveRight_Rock", "click Buy_Button", "show");
		Assert.Equal (slots, PlayerPrefs.GetInt ("slots_Sword"));
		// slots - 5: the five seeded items stay in place.
		Assert.Equal (slots - 5, PlayerPrefs.GetInt ("emptySlots_Sword"));
		// dia % 10: 10 becomes 0 after paying, and 9 stays 9 when refused.
		Assert.Equal (dia % 10, PlayerPrefs.GetInt ("KillBoss2_Dia"));
		if (dia < 10) Assert.Contains ("Notice_Text: Not enough diamonds.", shown);
		else Assert.DoesNotContain ("MoveRight_Rock", shown);
		Assert.Empty (Engine.Errors);
	}

	// Crafting equips the new No_17 (weight 6) without a weight check: back in the hub, the sword count
	// shows the two items left and the stage start refuses the load.
	[Fact]
	public void The_Hub_Follows_The_New_Save () {
		// Tap(2) picks No_14 at index 1, and the second Highrank item is the No_17 target; 20000
		// gold covers the cost.
		Open ("0-No_1-Sword-Common;1-No_14-Sword-Common;2-No_14-Sword-Common;3-No_16-Sword-Common;", 20000);
		Tap (2);
		Tap (1, "Parent_Highrank");
		string shown = Play.Type ("click Reinforce_Button", "click Buy_Button", "click Move_Main", "wait 3", "show");
		Assert.Equal ("KillBoss2_Main", Engine.Scene_Name);
		Assert.Contains ("Sword_Text: 2/8", shown);
		// Stage_1 then Move_Play_Stage tries to launch, and the notice text shows the launch was
		// refused.
		Assert.Contains ("Your gear is too heavy!", Play.Type ("click Stage_1", "click Move_Play_Stage", "show"));
		Assert.Empty (Engine.Errors);
	}
}
