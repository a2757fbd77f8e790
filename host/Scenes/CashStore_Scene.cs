using UnityEngine;
using UnityEngine.UI;

// KillBoss2_CashStore: 5 offer slots, the launch bundle, the Diamond / Flag / Gold tabs, popups, the door.
public static class CashStore_Scene {
	public static void Build () {
		Profile_Panel profile = Main_Scene.Profile ();

		GameObject root = Kit.Obj ("Cash_Manager");
		Cash_Manager manager = Kit.Add<Cash_Manager> (root);
		manager.Cash_SlotButton = Kit.Array_Of (5, i => Cash_Slot (i, root.transform));

		// child(0): the bundle's text
		GameObject bundle = Kit.Obj ("Event_Button", root.transform);
		Kit.Add<Image> (bundle);
		Kit.Add<Button> (bundle);
		Kit.Text ("Event_Text", bundle.transform);
		manager.Cash_EventButton = bundle;

		Kit.Button ("Cash_Left_Button", root.transform, manager, "Cash_Left_Button");
		Kit.Button ("Cash_Right_Button", root.transform, manager, "Cash_Right_Button");

		Popup_Script popup = ItemStore_Scene.Popups (manager, root.transform);
		GameObject door = ItemStore_Scene.Door (manager, root.transform, profile);
		Kit.Fill (manager);
		ItemStore_Scene.Over_The_Screen (popup, door);
	}

	// A slot: child(0) bonus text, child(1) amount text, child(2) the buy button with child(0) its price
	// text (outlined) and child(1) the diamond mark.
	static GameObject Cash_Slot (int i, Transform parent) {
		GameObject slot = Kit.Obj ("Cash_SlotButton_" + i, parent);
		Kit.Add<Image> (slot);
		Kit.Text ("Bonus_Text_" + i, slot.transform);
		Kit.Text ("Amount_Text_" + i, slot.transform);
		Button buy = Kit.Button ("Cash_Buy_" + i, slot.transform, null, null);
		Kit.Add<Outline> (Kit.Text ("Price_Text_" + i, buy.transform).gameObject);
		Kit.Add<Image> (Kit.Obj ("Dia_Mark_" + i, buy.transform));
		return slot;
	}
}
