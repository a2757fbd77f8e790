using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

// One item-store card (prefab). Shop_Manager makes 8 of them, fills them with AddItem
// and calls SoldOut_Item after a purchase; the card shows its own offer.
public class Shop_Slot : MonoBehaviour {

	void Awake() {
		items = new Stack<Item>();
	}

	Stack<Item> items;

	public int Slot_Num;

	public Image Item_Image;
	public Text GradeName_Text;
	public Text ItemName_Text;
	public Text Price_Text;
	public Image Price_Icon;
	public Sprite Gold_Sprite;
	public Sprite Dia_Sprite;
	public GameObject SoldOut_Obj;

	// A card left empty by the save (bought earlier) shows sold out.
	void Start() {
		if (IsEmpty)
			SoldOut_Show();
	}

	// Card click (the card's Button): select this offer in the store.
	public void SlotSelect_Button() {

		if (!IsEmpty) {
			Shop_Manager Shop_Manager = GameObject.Find("Shop_Manager").GetComponent<Shop_Manager>();

			Shop_Manager.Current_Slot = Slot_Num;
			Shop_Manager.Select_Point();
		}
	}

	public bool IsEmpty {
		get { return this.items.Count == 0; }
	}

	public Item CurrentItem {
		get { return this.items.Peek(); }
	}

	public void AddItem(Item item) {
		this.items.Push(item);

		Item_Image.sprite = item.spriteNeutral;
		Item_Image.color = hexColor(255, 255, 255, 255);

		GradeName_Text.font = Json_Translation_Script.Return_Font("Fonth");
		GradeName_Text.text = "<" + item.Item_Grade_Return(item.Grade) + ">";
		ItemName_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		ItemName_Text.text = item.Item_Name_Return(item.Type, item.Name);

		Price_Keyin(item);
		SoldOut_Obj.SetActive(false);
	}

	// Sold: the card is emptied, greyed and stamped, and the store's save forgets it.
	public void SoldOut_Item() {
		this.items.Clear();
		SoldOut_Show();

		GameObject.Find("Shop_Manager").GetComponent<Shop_Manager>().SaveInventory();
	}

	void SoldOut_Show() {
		Item_Image.color = hexColor(90, 90, 90, 255);
		Price_Text.text = string.Empty;
		SoldOut_Obj.SetActive(true);
	}

	// Price as Shop_Manager charges it: gold once the item's stage is cleared, else diamonds.
	void Price_Keyin(Item item) {
		int Current_Stage = PlayerPrefs.GetInt("KillBoss2_ClearStage");

		if (item.Clear_Min_Stage <= Current_Stage) {
			Price_Icon.sprite = Gold_Sprite;
			Price_Text.text = item.Buy_Cost_Return().ToString();
		} else {
			int Dia_Charge = (item.Clear_Min_Stage - Current_Stage) * 2 + item.Clear_Min_Stage * 3;

			if (item.Grade == WeaponGrade.Rare)
				Dia_Charge = (int)(Dia_Charge * 1.5f);
			else if (item.Grade == WeaponGrade.Unique)
				Dia_Charge = (int)(Dia_Charge * 2.2f);
			else if (item.Grade == WeaponGrade.Legendary)
				Dia_Charge = (int)(Dia_Charge * 3.0f);

			Price_Icon.sprite = Dia_Sprite;
			Price_Text.text = Dia_Charge.ToString();
		}
	}

	private Vector4 hexColor(float r, float g, float b, float a) {
		return new Vector4(r / 255, g / 255, b / 255, a / 255);
	}
}
