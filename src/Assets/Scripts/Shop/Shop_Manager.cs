/*
 * Runs the shop scene. A door animation opens on entry, and on Escape it closes before the main
 * scene loads. Meanwhile eight slots are stocked with random items and saved to PlayerPrefs under
 * content_Shop. Start decides whether to restock or reload the saved stock, checks whether a
 * 30-minute refresh is due, and starts a once-per-second countdown that restocks at zero.
 * Selecting a slot moves the icon and buy button onto it; buying checks inventory space, then
 * opens a confirmation popup whose button charges gold, or diamonds while the item's stage is
 * locked. Current_Slot and allSlots_Base are the shared state every selection and purchase path
 * reads.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Shop_Manager : MonoBehaviour {

	/// <summary>
	/// The eight live slot objects, indexed by slot number; CreatLayOut_Shop destroys and replaces
	/// all of them on every restock or load.
	/// </summary>
	public List<GameObject>				allSlots_Base;
	public GameObject					ShopSlot_Prefab;
	public GameObject					Shop_Parent;
	/// <summary>
	/// These arrays are indexed by the WeaponName value on load and by a random 0..11 on restock,
	/// so each needs at least twelve prefabs.
	/// </summary>
	public GameObject[]					Sword_Item;
	public GameObject[]					Shield_Item;
	public GameObject[]					Armor_Item;
	public GameObject					Select_Icon;
	public GameObject					Buy_Button;
	public GameObject					Item_Create_Prefab;

	/// <summary>
	/// Never assigned in this class; Select_Point and the purchase methods read it, so it must hold
	/// a valid slot index before they run.
	/// </summary>
	public int							Current_Slot;

	public GameObject					Profile_Obj;

	public Text							ToReset_Text;
	public Text							ShopTime_Text;

	public GameObject					Popup_Obj;
	public GameObject					Purchase_Popup;
	public GameObject					Notice_Popup;

	public Text							Purchase_Text;
	public Text							Notice_Text;

	/// <summary>
	/// DisplayedGoods uses these only to map random indexes back to grade and type, so their order
	/// must match the ranges it rolls.
	/// </summary>
	string[] 							Random_Grade = new string[4] {"Common",	"Rare",	"Unique", "Legendary"};
	string[] 							Random_Type = new string[3] {"Sword", "Shield",	"Armor"};

	/// <summary>
	/// Seconds left until the next restock, counted down by Time_OnLine.
	/// </summary>
	int									Item_CoolTime_30;
	int									Reset_Time_MM, Reset_Time_SS;

	public GameObject					Door_Obj;
	public Animator						Door_Ani;
	public Text							Loading_Text;

	public AudioClip					Entire_Button_Sound;
	public AudioClip					Door_Open_Sound;
	public AudioClip					Door_Close_Sound;

	void Start () {

		// Set Start Screen
		Door_Obj.SetActive(true);
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text = Main_Manager.Loading_Detail_String;
		Door_Ani.SetBool("Open_The_Door", true);
		audio.PlayOneShot(Door_Open_Sound);
		StartCoroutine(Door_Active_False());

		ToReset_Text.text = Json_Translation_Script.Translation_Main_Etc(23);		/// ToReset_Text

		// Runs before the time checks, so a restock triggered by an expired timer replaces the
		// stock just loaded here.
		Init_Check();

		// 상점 상품 30분 리프레시 (계산하는 방식이 아닌 기록하여 갈아끼우는 방식)
		ResetItem_Time_Check();

		// Must follow ResetItem_Time_Check, which may rewrite ResetItem_Time, so the countdown
		// starts from the latest record.
		Reset_Time_Check();
	}

	IEnumerator Door_Active_False() {
		yield return new WaitForSeconds(1.167f);
		if (!Door_Ani.GetBool("Close_The_Door")) Door_Obj.SetActive(false);	// unless a close has begun

	}
	
	void Update () {

		// The Close_The_Door flag also guards this branch: once set, further Escape presses are
		// ignored and the scene load starts only once.
		if (Input.GetKeyDown(KeyCode.Escape) && !Door_Ani.GetBool("Close_The_Door"))
		{
			Door_Obj.SetActive(true);
			// Integer Random.Range excludes its upper bound, so one of texts 25 to 41 is picked
			// and stored in the same field this scene's Start displays.
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(UnityEngine.Random.Range(25, 42));
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Loading_Text.text = Main_Manager.Loading_Detail_String;
			Door_Ani.SetBool("Close_The_Door", true);
			audio.PlayOneShot(Door_Close_Sound);
			StartCoroutine(Door_Move_Main());
		}
	}

	IEnumerator Door_Move_Main() {
		// Waits the same 1.167 seconds as Door_Active_False before loading the main scene.
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_Main");
	}

	void Init_Check () {

		// Pref의 아이템 목록(content)을 체크하여 비어있거나
		// 내용이 있으면 연동 시킨다

		string Temp_Content = string.Empty;

		// A missing key returns an empty string, so a shop with no saved stock is restocked;
		// anything else is parsed by Load_Item.
		Temp_Content = PlayerPrefs.GetString("content_Shop");
		
		if (Temp_Content == string.Empty)
		{
			Reset_Item();
		}
		else if (Temp_Content != string.Empty)
		{
			Load_Item();
		}
	}

	void Reset_Item () {

		// Stores the restock time as 100000 + HH*10000 + mm*100 + ss, e.g. 14:05:09 gives 240509.
		// The leading 100000 keeps the value six digits even after midnight (00:05:09 gives
		// 100509), which the Substring decoding in the time checks needs.
		PlayerPrefs.SetInt("ResetItem_Time", 100000
		                   + int.Parse(System.DateTime.Now.ToString("HH")) * 10000
		                   + int.Parse(System.DateTime.Now.ToString("mm")) * 100
		                   + int.Parse(System.DateTime.Now.ToString("ss")));
		// Day stamp as MMdd, compared by ResetItem_Time_Check to restock when the date changes.
		PlayerPrefs.SetInt("ResetItem_Day", int.Parse(System.DateTime.Now.ToString("MMdd")));

		Select_Icon.SetActive(false);
		Buy_Button.SetActive(false);
		// Select_Point may have parented the buy button to a slot; moving it back before the slots
		// are destroyed keeps it from being destroyed with them.
		Buy_Button.transform.SetParent(Shop_Parent.transform);


		allSlots_Base = CreatLayOut_Shop(allSlots_Base, true);
		// Saves the fresh stock at once so the next load finds it.
		SaveInventory();
	}

	void Load_Item () {

		allSlots_Base = LoadLayOut_Shop(allSlots_Base);
		SaveInventory();
	}

	public List<GameObject> LoadLayOut_Shop (List<GameObject> Temp_allSlots) {

		// Builds eight empty slots that the loop below fills from the saved string.
		Temp_allSlots = CreatLayOut_Shop(Temp_allSlots, false);

		string Content_Shop = PlayerPrefs.GetString("content_Shop");
		// Each entry ends with ';', so the split always yields one trailing empty element, which
		// the Length-1 bound skips; e.g. two saved entries split into three parts and only two are
		// read.
		string[] Split1_Shop = Content_Shop.Split(';');
		
		for( int i=0; i < Split1_Shop.Length-1; i++ ) {
			string[] Split2_Shop = Split1_Shop[i].Split('-');

			int Temp_Slot_Num = int.Parse(Split2_Shop[0]);
			// Each saved name must be a member of its enum or Enum.Parse throws; the name's
			// numeric value then indexes the matching prefab array.
			WeaponName Temp_Item_Name = (WeaponName) Enum.Parse(typeof(WeaponName), Split2_Shop[1]);
			WeaponType Temp_Item_Type = (WeaponType) Enum.Parse(typeof(WeaponType), Split2_Shop[2]);
			WeaponGrade Temp_Item_Grade = (WeaponGrade) Enum.Parse(typeof(WeaponGrade), Split2_Shop[3]);

			GameObject itemObj = null;

			if (Temp_Item_Type == WeaponType.Sword)
			{
				itemObj = Instantiate(Sword_Item[(int) Temp_Item_Name]) as GameObject;
			}
			if (Temp_Item_Type == WeaponType.Shield)
			{
				itemObj = Instantiate(Shield_Item[(int) Temp_Item_Name]) as GameObject;
			}
			if (Temp_Item_Type == WeaponType.Armor)
			{
				itemObj = Instantiate(Armor_Item[(int) Temp_Item_Name]) as GameObject;
			}
			
			// The four branches copy the parsed grade onto the new instance's Item.
			if (Temp_Item_Grade == WeaponGrade.Common)
			{
				itemObj.GetComponent<Item>().Grade = WeaponGrade.Common;
			}
			else if (Temp_Item_Grade == WeaponGrade.Rare)
			{
				itemObj.GetComponent<Item>().Grade = WeaponGrade.Rare;
			}
			else if (Temp_Item_Grade == WeaponGrade.Unique)
			{
				itemObj.GetComponent<Item>().Grade = WeaponGrade.Unique;
			}
			else if (Temp_Item_Grade == WeaponGrade.Legendary)
			{
				itemObj.GetComponent<Item>().Grade = WeaponGrade.Legendary;
			}
			
			// The saved slot number picks the slot, so it must lie in 0..7; the temporary instance
			// is destroyed after its Item is passed to AddItem.
			Temp_allSlots[Temp_Slot_Num].GetComponent<Shop_Slot>().AddItem(itemObj.GetComponent<Item>());
			Destroy(itemObj);
		}

		return Temp_allSlots;
	}

	public List<GameObject> CreatLayOut_Shop (List<GameObject> Temp_allSlots, bool DisPlay_Bool) {

		if (Temp_allSlots != null)
		{
			foreach (GameObject Old_Slot in Temp_allSlots)
			{
				Destroy(Old_Slot);
			}
		}

		Temp_allSlots = new List<GameObject>();

		// Slots form a 2-row by 4-column grid, 200 units apart across and 290 down; e.g. Index 6
		// is row 1, column 2, at (400, -290).
		int Temp_ItemGap_X = 200;
		int Temp_ItemGap_Y = 290;

		int Index = 0;

		for(int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 4; j++, Index++)
			{
				GameObject newSlot = (GameObject)Instantiate(ShopSlot_Prefab);
				newSlot.name = "Shop_Slot";

				newSlot.transform.SetParent(Shop_Parent.transform);
				newSlot.GetComponent<Shop_Slot>().Slot_Num = Index;
				newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.72f, 0.72f, 1.0f);
				// Integer Random.Range gives each slot a tilt from -15 to 14 degrees.
				newSlot.GetComponent<RectTransform>().eulerAngles = new Vector3(0.0f, 0.0f, UnityEngine.Random.Range(-15,15));

				RectTransform slotRect = newSlot.GetComponent<RectTransform>();
				slotRect.localPosition = new Vector3(Temp_ItemGap_X * j, -Temp_ItemGap_Y * i);
				
				Temp_allSlots.Add(newSlot);

				// Only a restock fills slots here; a load passes false and fills them from the
				// save afterwards.
				if (DisPlay_Bool == true)
					Temp_allSlots = DisplayedGoods(Temp_allSlots, Index);
			}
		}
		// Slot Create
		return Temp_allSlots;
	}

	public List<GameObject> DisplayedGoods (List<GameObject> Temp_allSlots, int Temp_Index) {

		int Temp_Grade = 0;
		int Temp_Type = 0;
		int Temp_ItemList = 0;

		// Integer Random.Range gives 0..92, so out of 93 rolls 51 are Common, 20 Rare, 15 Unique
		// and 7 Legendary; the last branch takes every roll the others leave.
		Temp_Grade = UnityEngine.Random.Range(0,93);

		if (Temp_Grade <= 50)
		{
			Temp_Grade = 0;		// Common
		}
		else if (Temp_Grade <= 70)
		{
			Temp_Grade = 1;		// Rare
		}
		else if (Temp_Grade <= 85)
		{
			Temp_Grade = 2;		// Unique
		}
		else if (Temp_Grade <= 93)
		{
			Temp_Grade = 3;		// Legendary
		}
		
		// Type 0..2 indexes Random_Type and item 0..11 indexes the chosen prefab array.
		Temp_Type = UnityEngine.Random.Range(0,3);

		Temp_ItemList = UnityEngine.Random.Range(0,12);

		GameObject itemObj = null;
		if ("Sword" == Random_Type[Temp_Type])
		{
			itemObj = Instantiate(Sword_Item[Temp_ItemList]) as GameObject;
		}
		if ("Shield" == Random_Type[Temp_Type])
		{
			itemObj = Instantiate(Shield_Item[Temp_ItemList]) as GameObject;
		}
		if ("Armor" == Random_Type[Temp_Type])
		{
			itemObj = Instantiate(Armor_Item[Temp_ItemList]) as GameObject;
		}
		
		// The grade index maps through Random_Grade back to the WeaponGrade of the same name.
		if ("Common" == Random_Grade[Temp_Grade])
		{
			itemObj.GetComponent<Item>().Grade = WeaponGrade.Common;
		}
		else if ("Rare" == Random_Grade[Temp_Grade])
		{
			itemObj.GetComponent<Item>().Grade = WeaponGrade.Rare;
		}
		else if ("Unique" == Random_Grade[Temp_Grade])
		{
			itemObj.GetComponent<Item>().Grade = WeaponGrade.Unique;
		}
		else if ("Legendary" == Random_Grade[Temp_Grade])
		{
			itemObj.GetComponent<Item>().Grade = WeaponGrade.Legendary;
		}
		
		// Temp_Index is the slot CreatLayOut_Shop added just before calling here.
		Temp_allSlots[Temp_Index].GetComponent<Shop_Slot>().AddItem(itemObj.GetComponent<Item>());
		Destroy(itemObj);

		return Temp_allSlots;
	}

	/// <summary>
	/// Writes each non-empty slot as index-Name-Type-Grade followed by ';', the format
	/// LoadLayOut_Shop parses. Empty slots are left out, so if no slot holds an item the saved
	/// string is empty and the next Start restocks.
	/// </summary>
	public void SaveInventory(){
		string Temp_Content = string.Empty;

		for( int i=0; i<allSlots_Base.Count; i++ ) {
			Shop_Slot slot = allSlots_Base[i].GetComponent<Shop_Slot>();
			if( !slot.IsEmpty ) {
				Temp_Content += i + "-" + slot.CurrentItem.Name.ToString() + "-" + slot.CurrentItem.Type.ToString() + "-" + slot.CurrentItem.Grade.ToString() + ";";
			}
		}
		
		PlayerPrefs.SetString("content_Shop", Temp_Content);
	}

	public void Select_Point () {

		// Slot Choice
		Select_Icon.SetActive(true);
		Buy_Button.SetActive(true);
		
		// Child 0 of the buy button is expected to carry its label Text.
		Buy_Button.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Fonth");
		Buy_Button.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(24);	/// Buy_Button
		
		Buy_Button.transform.SetParent(allSlots_Base[Current_Slot].transform);	// null Object error destroy
		
		RectTransform Temp_SlotRT = allSlots_Base[Current_Slot].GetComponent<RectTransform>();
		RectTransform Temp_Select_Icon_RT = Select_Icon.GetComponent<RectTransform>();
		RectTransform Temp_Buy_Button_RT = Buy_Button.GetComponent<RectTransform>();
		
		// The icon is not reparented, so it copies the slot's local position and rotation to sit
		// over it; the button, now the slot's child, goes 80 units below the slot's origin.
		Temp_Select_Icon_RT.localPosition = Temp_SlotRT.localPosition;
		Temp_Select_Icon_RT.localRotation = Temp_SlotRT.localRotation;
		Temp_Buy_Button_RT.localPosition = new Vector3(0.0f, -80.0f);
	}

	public void Item_Purchase () {

		audio.PlayOneShot(Entire_Button_Sound);
		Shop_Slot Temp_SlotScript = allSlots_Base[Current_Slot].GetComponent<Shop_Slot>();

		// A positive empty-slot count for the item's type, read from PlayerPrefs, leads to
		// confirmation; otherwise a full-inventory notice is shown (texts 17, 18 and 19 for sword,
		// shield and armor).
		if (Temp_SlotScript.CurrentItem.Type == WeaponType.Sword)
		{
			if(PlayerPrefs.GetInt("emptySlots_Sword") > 0)		// 인벤토리에 여유공간이 있음
			{
				Item_Purcahse_Check();
			}
			else if(PlayerPrefs.GetInt("emptySlots_Sword") <= 0)
			{
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);
				
				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(17);			// 검
			}
		}
		else if (Temp_SlotScript.CurrentItem.Type == WeaponType.Shield)
		{
			if(PlayerPrefs.GetInt("emptySlots_Shield") > 0)		// 인벤토리에 여유공간이 있음
			{
				Item_Purcahse_Check();
			}
			else if(PlayerPrefs.GetInt("emptySlots_Shield") <= 0)
			{
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);
				
				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(18);			// 방패
			}
		}
		else if (Temp_SlotScript.CurrentItem.Type == WeaponType.Armor)
		{
			if(PlayerPrefs.GetInt("emptySlots_Armor") > 0)		// 인벤토리에 여유공간이 있음
			{
				Item_Purcahse_Check();
			}
			else if(PlayerPrefs.GetInt("emptySlots_Armor") <= 0)
			{
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);
				
				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(19);			// 갑옷
			}
		}
	}

	void Item_Purcahse_Check () {

		Popup_Obj.SetActive(true);
		Purchase_Popup.SetActive(true);
		
		Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Purchase_Text.text = Json_Translation_Script.Translation_Main_Etc(20);				// 구매 확인하기(Ok, Cancel)

		// Finds the confirmation button by name under the popup.
		GameObject Buy_Temp = Purchase_Popup.transform.FindChild("Buy_Button").gameObject;
		// Clearing old listeners first stops repeated opens from stacking handlers, which would
		// run the purchase once per handler on a single click.
		Buy_Temp.GetComponent<Button>().onClick.RemoveAllListeners();
		Buy_Temp.GetComponent<Button>().onClick.AddListener(() => { Item_Purchase_Action(); });
	}

	void  Item_Purchase_Action () {

		
		Profile_Panel Profile_Script = Profile_Obj.GetComponent<Profile_Panel>();
		
		// Gold and diamonds are read once here and compared with the cost below.
		int Temp_Gold = Profile_Script.Entire_Gold_Return();
		int Temp_Dia = Profile_Script.Entire_Dia_Return();
		
		Shop_Slot Temp_SlotScript = allSlots_Base[Current_Slot].GetComponent<Shop_Slot>();
		// Items whose Clear_Min_Stage is at most the cleared stage cost gold; locked items can
		// still be bought with diamonds.
		int Current_Stage = PlayerPrefs.GetInt("KillBoss2_ClearStage");

		// 해금 스테이지 도입부

		if (Temp_SlotScript.CurrentItem.Clear_Min_Stage <= Current_Stage)
		{
			int Temp_BuyCost = Temp_SlotScript.CurrentItem.Buy_Cost_Return();		// 판매 가격
			
			if (Temp_Gold >= Temp_BuyCost)
			{
				Select_Icon.SetActive(false);
				Buy_Button.SetActive(false);
				Buy_Button.transform.SetParent(Shop_Parent.transform);		/// Prefab에 배치시킴 (Destroy시 null object Error 해결)
				
				// Item_PlaceEmpty receives the PlayerPrefs key for the item's type plus its name,
				// type and grade as strings.
				Item_Create Temp_ItemCreateScript = Item_Create_Prefab.GetComponent<Item_Create>();
				
				if(!Temp_SlotScript.IsEmpty)
				{
					if (Temp_SlotScript.CurrentItem.Type.ToString() == "Sword")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Sword",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
					else if (Temp_SlotScript.CurrentItem.Type.ToString() == "Shield")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Shield",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
					else if (Temp_SlotScript.CurrentItem.Type.ToString() == "Armor")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Armor",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
				}
				
				/// 상품 매진 처리하는 함수
				
				allSlots_Base[Current_Slot].GetComponent<Shop_Slot>().SoldOut_Item();
				
				// Gold is deducted only after the item is placed and the slot is marked sold out.
				Profile_Script.Entire_Gold_Minus(Temp_BuyCost);

				// 구입시 상점 상품의 구매횟수 +1
				PlayerPrefs.SetInt("KillBoss2_Living_1", PlayerPrefs.GetInt("KillBoss2_Living_1") + 1);
			}
			else if (Temp_Gold < Temp_BuyCost)
			{
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);
				
				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(21);			// 금화가 부족합니다
				
			}
		}
		else if (Temp_SlotScript.CurrentItem.Clear_Min_Stage > Current_Stage)
		{
			
			// 다이아 필요 스테이지 차수
			// 차수간 격차에 2를 곱한 값에 해금 차수의 3배를 더해준다.
			
			int Temp_Dia_Charge = (Temp_SlotScript.CurrentItem.Clear_Min_Stage - Current_Stage) * 2
				+ Temp_SlotScript.CurrentItem.Clear_Min_Stage * 3;
			
			/// (5-1) * 2 + 5 * 3 = 23
			
			
			// 계급에 따른 값 변경
			
			if (Temp_SlotScript.CurrentItem.Grade == WeaponGrade.Rare)
			{
				// The int casts truncate: from a base of 23, Rare gives 34, Unique 50 and
				// Legendary 69, while Common keeps 23.
				Temp_Dia_Charge = (int)(Temp_Dia_Charge * 1.5f);
			}
			else if (Temp_SlotScript.CurrentItem.Grade == WeaponGrade.Unique)
			{
				Temp_Dia_Charge = (int)(Temp_Dia_Charge * 2.2f);
			}
			else if (Temp_SlotScript.CurrentItem.Grade == WeaponGrade.Legendary)
			{
				Temp_Dia_Charge = (int)(Temp_Dia_Charge * 3.0f);
			}
			
			// 구입 부문
			if (Temp_Dia >= Temp_Dia_Charge)
			{
				Select_Icon.SetActive(false);
				Buy_Button.SetActive(false);
				Buy_Button.transform.SetParent(Shop_Parent.transform);		/// Prefab에 배치시킴 (Destroy시 null object Error 해결)
				
				Item_Create Temp_ItemCreateScript = Item_Create_Prefab.GetComponent<Item_Create>();
				
				if(!Temp_SlotScript.IsEmpty)
				{
					if (Temp_SlotScript.CurrentItem.Type.ToString() == "Sword")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Sword",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
					else if (Temp_SlotScript.CurrentItem.Type.ToString() == "Shield")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Shield",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
					else if (Temp_SlotScript.CurrentItem.Type.ToString() == "Armor")
					{
						Temp_ItemCreateScript.Item_PlaceEmpty("content_Armor",
						                                      Temp_SlotScript.CurrentItem.Name.ToString(), 
						                                      Temp_SlotScript.CurrentItem.Type.ToString(),
						                                      Temp_SlotScript.CurrentItem.Grade.ToString());
					}
				}
				allSlots_Base[Current_Slot].GetComponent<Shop_Slot>().SoldOut_Item();
				
				// Same steps as the gold path, with the diamond charge deducted instead.
				Profile_Script.Entire_Dia_Minus(Temp_Dia_Charge);
				
				// 구입시 상점 상품의 구매횟수 +1
				PlayerPrefs.SetInt("KillBoss2_Living_1", PlayerPrefs.GetInt("KillBoss2_Living_1") + 1);
			}
			else if (Temp_Dia < Temp_Dia_Charge)
			{
				Popup_Obj.SetActive(true);
				Notice_Popup.SetActive(true);
				
				Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
				// Shown when diamonds fall short of the charge.
				Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(22);
				
			}
		}
	}

	// 상점 상품 30분 리프레시 (계산하는 방식이 아닌 기록하여 갈아끼우는 방식)

	void ResetItem_Time_Check () {

		// A stored value under five digits, including the 0 returned for a missing key, is
		// replaced with the current time in the same encoding.
		int Temp_CountTime = PlayerPrefs.GetInt("ResetItem_Time");
		if (Temp_CountTime.ToString().Length < 5) // retain 100000
		{
			PlayerPrefs.SetInt("ResetItem_Time", 100000
			                                  + int.Parse(System.DateTime.Now.ToString("HH")) * 10000
			                                  + int.Parse(System.DateTime.Now.ToString("mm")) * 100
			                                  + int.Parse(System.DateTime.Now.ToString("ss")));
		}
		// 기록된 ResetItem_Time = 100000 + 시 * 10000 + 분 * 100 + 초

		int HH = int.Parse(System.DateTime.Now.ToString("HH"));
		// Decodes the six-digit record: digits 0-1 minus 10 give the hour, 2-3 the minute and 4-5
		// the second; e.g. 240509 gives 14, 05 and 09.
		int HH_Temp = int.Parse(Temp_CountTime.ToString().Substring(0,2)) - 10;
		
		int mm = int.Parse(System.DateTime.Now.ToString("mm"));
		int mm_Temp = int.Parse(Temp_CountTime.ToString().Substring(2,2));
		
		int ss = int.Parse(System.DateTime.Now.ToString("ss"));
		int ss_Temp = int.Parse(Temp_CountTime.ToString().Substring(4,2));
		
		// 현재 시각과 기록된 시각의 차이를 초로 환산
		// 1800 이상 차이나면 30분이 지나 재설정해야하는 시간
		
		int Temp_Devide = ((HH * 60) * 60) + (mm * 60) + ss 
			- (((HH_Temp * 60) * 60) + (mm_Temp * 60) + ss_Temp);

		
		// Integer division truncates toward zero, so this is positive once 1800 or more seconds
		// have passed. It is negative only when the record is at least 1800 seconds ahead of now,
		// as after midnight; e.g. record 23:50:00 and now 00:10:00 give 600 - 85800 = -85200,
		// which divides to -47.
		int Temp_DevideOver = Temp_Devide / 1800;		
		int Today = int.Parse(System.DateTime.Now.ToString("MMdd"));	// a save without the day counts as today's
		
		// A new MMdd day also restocks, whatever the time difference.
		if(Temp_DevideOver > 0 || PlayerPrefs.GetInt("ResetItem_Day", Today) != Today)
		{
			Reset_Item();

		}
		else if(Temp_DevideOver < 0)
		{
			Reset_Item();
		}
		
	}

	// 상점 상품 30분 리프레시 (계산하는 방식이 아닌 기록하여 갈아끼우는 방식)
	
	void Reset_Time_Check () {

		int Temp_CountTime = PlayerPrefs.GetInt("ResetItem_Time");
		if (Temp_CountTime.ToString().Length < 5) // retain 100000
		{
			PlayerPrefs.SetInt("ResetItem_Time", 100000
			                                  + int.Parse(System.DateTime.Now.ToString("HH")) * 10000
			                                  + int.Parse(System.DateTime.Now.ToString("mm")) * 100
			                                  + int.Parse(System.DateTime.Now.ToString("ss")));
		}
		// 기록된 ResetItem_Time = 100000 + 시 * 10000 + 분 * 100 + 초
		
		int HH = int.Parse(System.DateTime.Now.ToString("HH"));
		int HH_Temp = int.Parse(Temp_CountTime.ToString().Substring(0,2)) - 10;
		
		int mm = int.Parse(System.DateTime.Now.ToString("mm"));
		int mm_Temp = int.Parse(Temp_CountTime.ToString().Substring(2,2));
		
		int ss = int.Parse(System.DateTime.Now.ToString("ss"));
		int ss_Temp = int.Parse(Temp_CountTime.ToString().Substring(4,2));
		
		// 현재 시각과 기록된 시각의 차이를 초로 환산
		// 1800으로 나눈 나머지로 30분 타이머의 남은 시간을 구한다
		
		int Temp_Devide = ((HH * 60) * 60) + (mm * 60) + ss 
			- (((HH_Temp * 60) * 60) + (mm_Temp * 60) + ss_Temp);
		
		// Reduces the elapsed seconds to a position within the 30-minute cycle; e.g. 2500 seconds
		// since the record gives 700, leaving 1100 seconds, shown as 18:20.
		int Temp_Mod = Temp_Devide % 3600;

		int Temp_Mod_2 = Temp_Mod % 1800;

		
		Item_CoolTime_30 = 1800 - Temp_Mod_2;
		
		// Starts the tick at once; callers must cancel any running tick first, as
		// OnApplicationFocus does, or two would count down together.
		InvokeRepeating("Time_OnLine", 0.0f, 1.0f);
	}

	void Time_OnLine () { // 타이머
		
		// Shows the value before decrementing it, so the first tick displays the full remainder.
		Reset_Time_MM = Item_CoolTime_30 / 60;
		Reset_Time_SS = Item_CoolTime_30 % 60;
		
		Item_CoolTime_30--;

		ShopTime_Text.text = "" + Reset_Time_MM.ToString("00") + ":" + Reset_Time_SS.ToString("00");

		// At zero the shop restocks, which also rewrites the stored restock time, and the
		// countdown restarts at 1800.
		if (Item_CoolTime_30 == 0)
		{
			Reset_Item();
			Item_CoolTime_30 = 1800;
		}
	}

	void OnApplicationFocus (bool Temp_Bool) {

		// 앱으로 다시 돌아왔을 때 타이머와 상품을 갱신
		if (Temp_Bool == true)
		{

			// Cancels the running tick before Reset_Time_Check starts a new one, so the restock
			// and the remaining time are recomputed from the clock instead of the old count.
			CancelInvoke("Time_OnLine");
			ResetItem_Time_Check();
			Reset_Time_Check();
		}
	}
}
