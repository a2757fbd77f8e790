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

		Popup_Script popup = Popups (manager, root.transform);
		GameObject door = Door (manager, root.transform, profile);
		Kit.Fill (manager);
		Over_The_Screen (popup, door);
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

	// Panel, purchase popup (its "Buy_Button" gets the purchase from code) and notice popup, each with its text;
	// every button closes them. The manager's fields of these names show them.
	public static Popup_Script Popups (Component manager, Transform parent) {
		Popup_Script popup = Kit.Add<Popup_Script> (Kit.Obj ("Popup", parent));
		popup.Popup_Panel = Kit.Obj ("Popup_Panel", popup.transform, false);
		popup.Purchase_Popup = Kit.Obj ("Purchase_Popup", popup.transform, false);
		popup.Notice_Popup = Kit.Obj ("Notice_Popup", popup.transform, false);
		Kit.Button ("Buy_Button", popup.Purchase_Popup.transform, popup, "Popup_panel_off");
		Kit.Button ("Cancel_Button", popup.Purchase_Popup.transform, popup, "Popup_panel_off");
		Kit.Button ("OK_Button", popup.Notice_Popup.transform, popup, "Popup_panel_off");
		Kit.Wire (manager, "Popup_Obj", popup.Popup_Panel, "Purchase_Popup", popup.Purchase_Popup, "Notice_Popup", popup.Notice_Popup,
			"Purchase_Text", Kit.Text ("Purchase_Text", popup.Purchase_Popup.transform), "Notice_Text", Kit.Text ("Notice_Text", popup.Notice_Popup.transform));
		return popup;
	}

	// Drawn over the screen: the popups' backdrop with the popups over it, then the door.
	public static void Over_The_Screen (Popup_Script popup, GameObject door) {
		Kit.Cover (popup.Popup_Panel, popup.gameObject);
		Kit.Cover (door);
	}

	// The door a manager opens and leaves through, the loading tip on it, and the back button to the hub through it.
	public static GameObject Door (Component manager, Transform parent, Profile_Panel profile, bool active = false) {
		GameObject door = Kit.Obj ("Door_Obj", parent, active);
		Kit.Wire (manager, "Door_Obj", door, "Door_Ani", Kit.Add<Animator> (door), "Loading_Text", Kit.Text ("Loading_Text", door.transform));
		Main_Scene_Button back = Kit.Add<Main_Scene_Button> (Kit.Obj ("Main_Scene_Button", parent));
		back.Profile_Panel = profile;
		Kit.Wire (back, "Door_Obj", door, "Door_Ani", door.GetComponent<Animator> (), "Loading_Text", door.transform.FindChild ("Loading_Text").GetComponent<Text> ());
		Kit.Button ("Move_Main", back.transform, back, "Move_Main");
		Kit.Fill (back);
		return door;
	}
}
