using UnityEngine;
using UnityEngine.UI;

// KillBoss2_ItemStore: 8 offer cards, the buy button, the profile that pays, popups, the door.
public static class ItemStore_Scene {
	public static void Build () {
		Profile_Panel profile = Main_Scene.Profile ();

		// Shop_Slot finds the store by this name
		GameObject root = Kit.Obj ("Shop_Manager");
		Shop_Manager manager = Kit.Add<Shop_Manager> (root);
		manager.Profile_Obj = profile.gameObject;
		manager.Sword_Item = Item_Prefabs.Swords;
		manager.Shield_Item = Item_Prefabs.Shields;
		manager.Armor_Item = Item_Prefabs.Armors;

		GameObject parent = Kit.Obj ("Shop_Parent", root.transform);
		manager.Shop_Parent = parent;
		manager.ShopSlot_Prefab = Shop_Slot_Card ();
		manager.Select_Icon = Kit.Obj ("Select_Icon", parent.transform, false);
		Kit.Add<Image> (manager.Select_Icon);
		Button buy = Kit.Button ("Item_Purchase", parent.transform, manager, "Item_Purchase");
		Kit.Text ("Buy_Text", buy.transform);
		buy.gameObject.SetActive (false);
		manager.Buy_Button = buy.gameObject;
		manager.Item_Create_Prefab = Engine.Prefab ("Item_Create");
		Kit.Add<Item_Create> (manager.Item_Create_Prefab);

		Popup_Script popup = Popups (root.transform);
		manager.Popup_Obj = popup.Popup_Panel;
		manager.Purchase_Popup = popup.Purchase_Popup;
		manager.Notice_Popup = popup.Notice_Popup;
		manager.Purchase_Text = Kit.Text ("Purchase_Text", popup.Purchase_Popup.transform);
		manager.Notice_Text = Kit.Text ("Notice_Text", popup.Notice_Popup.transform);

		GameObject door = Kit.Obj ("Door_Obj", root.transform, false);
		manager.Door_Obj = door;
		manager.Door_Ani = Kit.Add<Animator> (door);
		manager.Loading_Text = Kit.Text ("Loading_Text", door.transform);
		Kit.Fill (manager);

		Back_Button (profile, door, manager.Door_Ani, manager.Loading_Text);
	}

	// The card prefab: its Button selects the offer.
	static GameObject Shop_Slot_Card () {
		GameObject card = Engine.Prefab ("Shop_Slot");
		Shop_Slot slot = Kit.Add<Shop_Slot> (card);
		Kit.Add<Image> (card);
		Kit.Add<Button> (card).onClick.AddPersistentListener (slot, "SlotSelect_Button");
		slot.SoldOut_Obj = Kit.Text ("SoldOut_Text", card.transform, "SOLD OUT").gameObject;
		slot.SoldOut_Obj.SetActive (false);
		Kit.Fill (slot);
		return card;
	}

	// Panel, purchase popup (its "Buy_Button" gets the purchase from code) and notice popup; every button closes them.
	public static Popup_Script Popups (Transform parent) {
		Popup_Script popup = Kit.Add<Popup_Script> (Kit.Obj ("Popup", parent));
		popup.Popup_Panel = Kit.Obj ("Popup_Panel", popup.transform, false);
		popup.Purchase_Popup = Kit.Obj ("Purchase_Popup", popup.transform, false);
		popup.Notice_Popup = Kit.Obj ("Notice_Popup", popup.transform, false);
		Kit.Button ("Buy_Button", popup.Purchase_Popup.transform, popup, "Popup_panel_off");
		Kit.Button ("Cancel_Button", popup.Purchase_Popup.transform, popup, "Popup_panel_off");
		Kit.Button ("OK_Button", popup.Notice_Popup.transform, popup, "Popup_panel_off");
		return popup;
	}

	// The back button to the hub, through the same door.
	public static void Back_Button (Profile_Panel profile, GameObject door, Animator door_ani, Text loading) {
		Main_Scene_Button back = Kit.Add<Main_Scene_Button> (Kit.Obj ("Main_Scene_Button"));
		back.Profile_Panel = profile;
		back.Door_Obj = door;
		back.Door_Ani = door_ani;
		back.Loading_Text = loading;
		Kit.Button ("Move_Main", back.transform, back, "Move_Main");
		Kit.Fill (back);
	}
}
