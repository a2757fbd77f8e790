/*
 * Builds the inventory screen in code: a list panel owned by an Inventory component and a detail
 * panel owned by ItemDetail, with the detail's action buttons and recipe-strip parents wired back
 * to the Inventory. Slot_Prefab makes the two slot templates, Image_Obj adds a child with an
 * Image, and the item prefabs come from Item_Prefabs. Popups and door come from ItemStore_Scene's
 * helpers with the Inventory as the manager. Kit.Fill runs on both components only after all their
 * fields are set.
 */
using UnityEngine;
using UnityEngine.UI;

// KillBoss2_Inventory: the item list by category, the item's detail with its recipe strips, popups and the door.
public static class Inventory_Scene {
	public static void Build () {
		Transform canvas = Kit.Obj ("Canvas").transform;
		Profile_Panel profile = Main_Scene.Profile ();

		GameObject panel = Kit.Obj ("BaseInven_Panel", canvas);
		Inventory inven = Kit.Add<Inventory> (panel);
		GameObject detail_panel = Kit.Obj ("ItemDetail_Panel", canvas);
		ItemDetail detail = Kit.Add<ItemDetail> (detail_panel);
		// The detail keeps a link to the list panel, while the list gets the profile's GameObject
		// rather than the Profile_Panel component.
		detail.BaseInven_Panel = panel;
		inven.Profile_Obj = profile.gameObject;

		// Category, arrows and the slot strip
		Kit.Add<Image> (inven.BaseInven_Sprite = Kit.Obj ("BaseInven_Sprite", panel.transform));
		Kit.Button ("Catagory_Sword", panel.transform, inven, "Catagory_Sword");
		Kit.Button ("Catagory_Shield", panel.transform, inven, "Catagory_Shield");
		Kit.Button ("Catagory_Armor", panel.transform, inven, "Catagory_Armor");
		Kit.Button ("MoveLeft", panel.transform, inven, "MoveLeft");
		Kit.Button ("MoveRight", panel.transform, inven, "MoveRight");
		inven.Parent_BaseInven = Kit.Obj ("Parent_BaseInven", panel.transform);
		inven.Select_Icon = Kit.Obj ("Select_Icon", inven.Parent_BaseInven.transform, false);
		Kit.Add<Image> (inven.Select_Icon);
		inven.Equipped_Icon = Kit.Obj ("Equipped_Icon", inven.Parent_BaseInven.transform, false);
		Kit.Add<Image> (inven.Equipped_Icon);
		Kit.Text ("Equipped_Text", inven.Equipped_Icon.transform);
		// The move icon runs Move_Activity on the Inventory but starts hidden, like the selection
		// and equipped icons made above it.
		inven.Move_Icon = Kit.Button ("Move_Icon", inven.Parent_BaseInven.transform, inven, "Move_Activity").gameObject;
		inven.Move_Icon.SetActive (false);
		Kit.Text ("Move_Text", inven.Move_Icon.transform);
		// The locked right arrow opens MoveRock_Buy_Popup instead of moving, and it also starts
		// hidden.
		inven.MoveRight_Rock = Kit.Button ("MoveRight_Rock", panel.transform, inven, "MoveRock_Buy_Popup").gameObject;
		inven.MoveRight_Rock.SetActive (false);

		// Slots: the inventory's, and the smaller one of the recipe strips
		inven.slotPrefab_Base = Slot_Prefab ("Slot_Base", true);
		inven.slotPrefab_Serve = Slot_Prefab ("Slot_Serve", false);
		inven.Item_Create_Prefab = Engine.Prefab ("Item_Create");
		Kit.Add<Item_Create> (inven.Item_Create_Prefab);
		// All three arrays are the ones Item_Prefabs builds on first access and keeps across
		// scenes.
		inven.Sword_Item = Item_Prefabs.Swords;
		inven.Shield_Item = Item_Prefabs.Shields;
		inven.Armor_Item = Item_Prefabs.Armors;

		// Detail: big sprite, grade, name, stats, hammers, prices, recipe strips and the action buttons
		Transform d = detail_panel.transform;
		detail.Big_Sprite = Image_Obj ("Big_Sprite", d);
		detail.Big_Sprite_Shadow = Image_Obj ("Big_Sprite_Shadow", d);
		detail.Big_Sprite_Shadow2 = Image_Obj ("Big_Sprite_Shadow2", d);
		detail.PhasicType_Sprite = Image_Obj ("PhasicType_Sprite", d);
		detail.ItemState_Sprite_1 = Image_Obj ("ItemState_Sprite_1", d);
		detail.ItemState_Sprite_2 = Image_Obj ("ItemState_Sprite_2", d);
		// i picks which of the three named drop-stage fields gets the object and its text; every
		// drop-stage object starts inactive.
		for (int i = 1; i <= 3; i++) {
			GameObject drop = Kit.Obj ("Inven_DropStage" + i + "_Obj", d, false);
			Text t = Kit.Text ("Inven_DropStage" + i + "_Text", drop.transform);
			if (i == 1) { detail.Inven_DropStage1_Obj = drop; detail.Inven_DropStage1_Text = t; }
			if (i == 2) { detail.Inven_DropStage2_Obj = drop; detail.Inven_DropStage2_Text = t; }
			if (i == 3) { detail.Inven_DropStage3_Obj = drop; detail.Inven_DropStage3_Text = t; }
		}
		detail.Hamer_Point = Kit.Obj ("Hamer_Point", d);
		detail.Hamer_Prefab = Engine.Prefab ("Hamer");
		Kit.Add<Image> (detail.Hamer_Prefab);
		// The three recipe-strip parents sit under the detail panel but are fields of the
		// Inventory.
		inven.Parent_Highrank = Kit.Obj ("Parent_Highrank", d);
		inven.Parent_Primary = Kit.Obj ("Parent_Primary", d);
		inven.Parent_Secondary = Kit.Obj ("Parent_Secondary", d);
		// These detail-panel buttons call methods on the Inventory, not on ItemDetail; only their
		// texts are kept on the detail.
		inven.Reinforce_Button = Kit.Button ("Reinforce_Button", d, inven, "Reinforce_Check_Popup").gameObject;
		detail.Equip_Button_Text = Kit.Text ("Equip_Button_Text", Kit.Button ("Equip_Button", d, inven, "Equip_Atction_Button").transform);
		detail.Sell_Button_Text = Kit.Text ("Sell_Button_Text", Kit.Button ("Sell_Button", d, inven, "Sell_Button_Popup").transform);

		// Popups (Purchase_Popup's Buy_Button gets its action from the code), door with the loading tip, back button
		Popup_Script popup = ItemStore_Scene.Popups (inven, canvas);
		// This door starts inactive, because the optional active argument is left false.
		GameObject door = ItemStore_Scene.Door (inven, canvas, profile);

		Kit.Fill (detail, "PhasicType", 5);
		Kit.Fill (inven, "Slot_Element_Spirte", 4);
		ItemStore_Scene.Over_The_Screen (popup, door);
	}

	static GameObject Image_Obj (string name, Transform parent) {
		GameObject go = Kit.Obj (name, parent);
		Kit.Add<Image> (go);
		return go;
	}

	// A slot: its frame Image and Button, the "Item_Image" child, the number (inventory) or recipe label (strips).
	static GameObject Slot_Prefab (string name, bool base_slot) {
		GameObject go = Engine.Prefab (name);
		Kit.Add<Image> (go);
		Slot slot = Kit.Add<Slot> (go);
		Button b = Kit.Add<Button> (go);
		b.onClick.AddPersistentListener (slot, "SlotDetail_Button");
		// Only the inventory slot adds the selection and move handlers, after SlotDetail_Button,
		// so its click runs detail, select and move in that order; the recipe-strip slot gets only
		// the detail handler.
		if (base_slot) {
			b.onClick.AddPersistentListener (slot, "SlotSelect_Button");
			b.onClick.AddPersistentListener (slot, "Move_Action_Button");
		}
		slot.Item_Image = Image_Obj ("Item_Image", go.transform);
		// A slot gets either Slot_Num or Slot_Element_Text, never both.
		if (base_slot) slot.Slot_Num = Kit.Text ("Slot_Num", go.transform);
		else slot.Slot_Element_Text = Kit.Text ("Slot_Element_Text", go.transform);
		return Kit.Fill (slot).gameObject;
	}
}
