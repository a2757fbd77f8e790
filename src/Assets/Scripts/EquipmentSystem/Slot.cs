/*
 * Holds one inventory slot's stack of items and its item image, and passes button presses to the
 * Inventory component on the object named BaseInven_Panel. The detail and select buttons read the
 * top item. The move button either moves the item through Inventory.MoveItem or, when this slot
 * holds the equipped item, calls Move_Equipped. Selling pops the top item, and ChangeSprite hides
 * the image when the stack is empty and shows it opaque otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Slot : MonoBehaviour {

	/// <summary>
	/// Slot_Type starts as "Combination"; SlotDetail_Button acts only on "Combination" or
	/// "Reinforce".
	/// </summary>
	void Awake() {
		items = new Stack<Item>();
		Slot_Type = "Combination";
	}

	public Stack<Item> Items {
		set { items = value; }	
		get { return items; }
	}

	public bool Obj_Activity = true;

	public Stack<Item> items;

	public Sprite slotEmpty;
	
	public Text Slot_Num;

	public GameObject Item_Image;

	public GameObject Inven_Prefab;

	public string Slot_Type;

	public Text Slot_Element_Text;

	public AudioClip Entire_Button_Sound;

	// Popup To Item.
	public void SlotDetail_Button() {

		audio.PlayOneShot (Entire_Button_Sound);

		GameObject Base_Inventory	= GameObject.Find("BaseInven_Panel");
		Inventory Inventory			= Base_Inventory.GetComponent<Inventory>();		

		// Details open only outside move mode and when the slot has an item, because Peek throws
		// on an empty stack.
		if(!Inventory.Move_Bool && !IsEmpty ) {

			ItemDetail ItemDetail = GameObject.Find("ItemDetail_Panel").GetComponent<ItemDetail>();

			Item item = items.Peek();
			ItemDetail.Item_Copy = item;

			if( Slot_Type == "Combination" )
				ItemDetail.DetailText_Change("Combination");
			else if( Slot_Type == "Reinforce" )
				ItemDetail.DetailText_Change("Reinforce");
		}
	}

	// Select Fit To Weapon.
	public void SlotSelect_Button() {

		if(!IsEmpty) {

			GameObject Base_Inventory	= GameObject.Find("BaseInven_Panel");
			Inventory Inventory			= Base_Inventory.GetComponent<Inventory>();

			// Slot_Num shows a 1-based number, so subtracting 1 gives the index Inventory uses:
			// the text "3" selects slot 2.
			Inventory.Current_Slot = int.Parse ( this.Slot_Num.text ) -1;
			Inventory.Select_Point();
		}
	}

	// Have To Move
	public void Move_Action_Button() {

		GameObject Base_Inventory	= GameObject.Find("BaseInven_Panel");
		Inventory Inventory			= Base_Inventory.GetComponent<Inventory>();

		int Current;

		if(Inventory.Move_Bool) {

			if (!IsEmpty) {

				// Reads the saved equipped-slot index for the top item's weapon kind; any other
				// kind uses 0.
				if ( items.Peek().Type == WeaponType.Sword )
					Current = PlayerPrefs.GetInt ("Sword_Equip");
				else if ( items.Peek().Type == WeaponType.Shield ) 
					Current	= PlayerPrefs.GetInt ("Shield_Equip");
				else if ( items.Peek().Type == WeaponType.Armor )
					Current = PlayerPrefs.GetInt ("Armor_Equip");
				else
					Current = 0;

				// If this slot is not the equipped one the item moves normally. Otherwise
				// Move_Equipped runs, the source image is set back to opaque white and the from/to
				// selection is cleared.
				if( Current != int.Parse ( this.Slot_Num.text ) -1 ) {
					Inventory.MoveItem ( this.gameObject );
				} else if ( Current == int.Parse ( this.Slot_Num.text ) -1 ) {
					Inventory.Move_Equipped();
					Inventory.from.Item_Image.GetComponent<Image>().color = this.hexColor(255, 255, 255, 255);
					Inventory.from = null;
					Inventory.to = null;
				}

			} else if ( IsEmpty ) {
				Inventory.MoveItem ( this.gameObject );
			}

			// Move mode ends after any press made while it was on, whichever branch ran.
			Inventory.Move_Icon.GetComponent<Image>().sprite = Inventory.Move_Natural;

			Inventory.Move_Bool = false;
		}
	}

	public void SellItem( ) {

		if (!IsEmpty) {

			// Pops the top item and runs its sale; the image is cleared and the shared EmptySlots
			// count raised only when the stack becomes empty.
			this.items.Pop ().Sell_Caculation ( );

			if ( IsEmpty ) {
				this.ChangeSprite ( null );
				Inventory.EmptySlots++;
			}
		}
	}

	public void OnEnable() {
		Obj_Activity = true;
	}
	
	public void OnDisable() {
		Obj_Activity = false;
	}
	
	public bool IsEmpty {
		get { return this.items.Count == 0; }
	}
	
	
	/// <summary>
	/// Peek throws InvalidOperationException on an empty stack, so check IsEmpty first.
	/// </summary>
	public Item CurrentItem {
		get { return this.items.Peek(); }
	}

	public string CurrentItem_State( ) {

		return this.items.Peek().Enum_State();
	}

	public void AddItem(Item item) {
		this.items.Push(item);
		this.ChangeSprite ( item.spriteNeutral );
	}

	private void ChangeSprite(Sprite neutral) {
	
		this.Item_Image.GetComponent<Image>().sprite = neutral;

		// An empty stack makes the image fully transparent; any item makes it opaque white.
		if ( this.items.Count == 0 )
			this.Item_Image.GetComponent<Image>().color = this.hexColor (0, 0, 0, 0);
		else if ( this.items.Count != 0 )
			this.Item_Image.GetComponent<Image>().color = this.hexColor (255, 255, 255, 255);
	}
	
	public void AddItems(Stack<Item> items) {
		// The Stack constructor pushes the source in enumeration order, top first, so the copy
		// holds the items reversed. CurrentItem throws if the source was empty.
		this.items = new Stack<Item>(items);
		this.ChangeSprite ( this.CurrentItem.spriteNeutral );
	}
	
	public void ClearSlot() {
		this.items.Clear();
		
		this.ChangeSprite ( null );
	}

	/// <summary>
	/// Scales 0–255 channel values to the 0–1 range used for colors: 255 gives 1 and 0 gives 0.
	/// </summary>
	private Vector4 hexColor( float r, float g, float b, float a ) { 

		return new Vector4 ( r / 255, g / 255, b / 255, a / 255 );
	}
}
