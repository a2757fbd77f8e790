using UnityEngine;
using UnityEngine.UI;

// The reward cards of Game_RewardObj: Reward_Box with the three Reward_Slot cards, the stage's item prefabs
// and the potion / gold / diamond cards, one more pick for diamonds with its popups.
public static class Reward_Part {

	public static void Build (Battle b) {
		PlayReward reward = b.Reward;
		Transform ui = b.Canvas_Parent.transform;
		reward.Star_Text = b.PlayManager.Star_Text;

		// the cards, dealt by Main_Move
		reward.Reward_Box = Kit.Obj ("Reward_Box", b.Game_RewardObj.transform, false);
		Transform box = reward.Reward_Box.transform;
		Kit.Add<Animator> (reward.Reward_Box);
		reward.allSlots_Base = new System.Collections.Generic.List<GameObject> ();
		for (int n = 0; n < 3; n++) reward.allSlots_Base.Add (Card (b, reward, box, n));
		reward.Touch_RewardMent_Text = Kit.Text ("Touch_RewardMent_Text", box);
		// over the cards while a picked one turns; the next pick and the way out lie over it
		reward.Touch_Limit = Kit.Obj ("Touch_Limit", box, false);
		Kit.Add<Kit.Screen_Cover> (reward.Touch_Limit);
		reward.OneMore_Dia = Kit.Button ("OneMore_Dia", box, reward, "Reward_Chance_Check").gameObject;
		reward.OneMore_Dia.SetActive (false);
		reward.Onemore_Text = Kit.Text ("Onemore_Text", reward.OneMore_Dia.transform);
		Kit.Button ("Main_Move", box, reward, "Main_Move");

		// what a card can hold: this stage's sword, shield and armor, potions, gold, diamonds
		int item = System.Math.Max (b.Stage - 1, 0);
		reward.Sword_Item = Item_Prefabs.Swords[item];
		reward.Shield_Item = Item_Prefabs.Shields[item];
		reward.Armor_Item = Item_Prefabs.Armors[item];
		reward.Potion_Item = Pocket ("Potion_Item", Etc_Type.Potion);
		reward.Gold_Item = Pocket ("Gold_Item", Etc_Type.Gold);
		reward.Dia_Item = Pocket ("Dia_Item", Etc_Type.Dia);
		reward.Item_Create_Prefab = Engine.Prefab ("Item_Create");
		Kit.Add<Item_Create> (reward.Item_Create_Prefab);

		// popups: Purchase_Popup's "Buy_Button" gets the extra pick from the code
		ItemStore_Scene.Popups (reward, ui);
	}

	// A card: its Button picks it; the item picture, the type and stat icons and the hammers show what it holds.
	static GameObject Card (Battle b, PlayReward reward, Transform box, int n) {
		Button button = Kit.Button ("Reward_Slot_" + n, box, null, null);
		GameObject card = button.gameObject;
		Kit.Add<Animator> (card);
		Reward_Slot slot = Kit.Add<Reward_Slot> (card);
		button.onClick.AddPersistentListener (slot, "SlotSelect_Button");
		slot.Slot_Num = n;
		slot.Reward_Script = reward;
		slot.Item_Image = Kit.Add<Image> (Kit.Obj ("Item_Image", card.transform)).gameObject;
		slot.PhasicType_Sprite = Kit.Add<Image> (Kit.Obj ("PhasicType_Sprite", card.transform)).gameObject;
		slot.ItemState_Sprite_1 = Kit.Add<Image> (Kit.Obj ("ItemState_Sprite_1", card.transform)).gameObject;
		slot.ItemState_Sprite_2 = Kit.Add<Image> (Kit.Obj ("ItemState_Sprite_2", card.transform)).gameObject;
		slot.ItemState_Sprite_3 = Kit.Add<Image> (Kit.Obj ("ItemState_Sprite_3", card.transform)).gameObject;
		slot.Hamer_Prefab = Engine.Prefab ("Hamer");
		Kit.Add<Image> (slot.Hamer_Prefab);
		b.Fill_Later (slot);
		return card;
	}

	static GameObject Pocket (string name, Etc_Type kind) {
		GameObject go = Engine.Prefab (name);
		Item item = Kit.Add<Item> (go);
		item.Type = WeaponType.Etc;
		item.Etc = kind;
		item.spriteNeutral = Kit.Asset<Sprite> (name);
		return go;
	}
}
