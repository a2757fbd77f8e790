/*
 * Runs a skill-point screen with three trees of ten slots each, grouped as STRENGTH, AGILITY and
 * LUCK. On start it opens a door animation, applies localized fonts and labels, and recomputes
 * which slots each type's point total unlocks. It then selects the first strength slot, whose
 * SlotDetail_Button fills the shared detail texts and calls back into Improve_Button_Check and
 * Undo_Button_Check. Those checks cache ImproveButton_Bool and UndoButton_Bool. The improve, undo
 * and reset handlers read those flags before changing points through the selected slot, then
 * refresh totals, unlock states and the detail panel. Escape plays the closing animation and loads
 * the main scene after the same delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Character_Manager : MonoBehaviour {

	/// <summary>
	/// Written by Character_Slot.SlotDetail_Button. Every check and button handler here reads it,
	/// so it must be set before any of them runs; Start does this by selecting the first strength
	/// slot.
	/// </summary>
	[HideInInspector]
	public Character_Slot	Select_Slot;

	//=======//
	public GameObject	Slot_Sprite;
	public Text			Charac_Name_Text;
	public Text			Character_Detail_Text;
	public Text			Before_Val_Text;
	public Text			Before_Unit_Text;
	public Text			After_Val_Text;
	public Text			After_Unit_Text;
	public Text			Need_CharacType_Text;
	public Text			NeedMin_StarText;
	public Text			Remain_StarText;
	public Text			Improve_Text;

	//=======//
	public GameObject	Profile_Panel;
	/// <summary>
	/// Fetched in Start from Profile_Panel and used for per-type point totals and the remaining
	/// star count.
	/// </summary>
	private Profile_Panel   Profile_Script;

	//=======//
	private bool			ImproveButton_Bool;
	private bool			UndoButton_Bool;

	public GameObject	UndoButton;

	//=======//
	public Text			Strength_Text;
	public Text			Agility_Text;
	public Text			Luck_Text;

	/// <summary>
	/// The loops here index 0 to 9, so every element of these arrays must hold an object with a
	/// Character_Slot component.
	/// </summary>
	public GameObject[]	Strength_Obj = new GameObject[10];
	public GameObject[]	Agility_Obj = new GameObject[10];
	public GameObject[]	Luck_Obj = new GameObject[10];

	//=======//
	public GameObject	Door_Obj;
	public Animator		Door_Ani;
	public Text			Loading_Text;
	public Text			Masteries_Book_Text;
	public Text			Remain_Star_Text;
	public Text			Undo_Text;
	public Text			Reset_Text;

	//=======//
	public AudioClip	Improve_Button_Sound;
	public AudioClip	Undo_Button_Sound;
	public AudioClip	Door_Open_Sound;
	public AudioClip	Door_Close_Sound;


	//=================================================
	void Start () {

		//=======//
		Door_Obj.SetActive(true);

		// The door starts shown and covers the screen with the loading text carried over in
		// Main_Manager until the open animation ends.
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Loading_Text.text = Main_Manager.Loading_Detail_String;
		
		Door_Ani.SetBool("Open_The_Door",true);
		audio.PlayOneShot(Door_Open_Sound);
		
		// Hides the door after the open animation unless Escape has already started closing it.
		StartCoroutine(Door_Active_False());
		//=======//

		Profile_Script = Profile_Panel.GetComponent<Profile_Panel>();
		// Must come after the Profile_Script lookup above, because it reads the type totals from
		// it.
		EachCharac_ValText();

		Charac_Name_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Character_Detail_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Before_Unit_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		After_Unit_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Need_CharacType_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		NeedMin_StarText.font = Json_Translation_Script.Return_Font("Fonth");

		Strength_Text.font = Json_Translation_Script.Return_Font("Code");
		Agility_Text.font = Json_Translation_Script.Return_Font("Code");
		Luck_Text.font = Json_Translation_Script.Return_Font("Code");

		Masteries_Book_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Remain_Star_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Undo_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Reset_Text.font = Json_Translation_Script.Return_Font("Fonth");

		Masteries_Book_Text.text = Json_Translation_Script.Translation_Character(0);
		Remain_Star_Text.text = Json_Translation_Script.Translation_Character(7);
		Undo_Text.text = Json_Translation_Script.Translation_Character(8);
		Reset_Text.text = Json_Translation_Script.Translation_Character(9);

		// Unlock flags for all three trees are set before a slot is selected, so the button checks
		// run by SlotDetail_Button see current Enable_ThisCheck and Enable_HighCheck values.
		CharaType_Activity_Checck("STRENGTH");
		CharaType_Activity_Checck("AGILITY");
		CharaType_Activity_Checck("LUCK");

		Select_Slot = Strength_Obj[0].GetComponent<Character_Slot>();
		Select_Slot.SlotDetail_Button();
	}

	IEnumerator Door_Active_False()
	{
		// Uses the same 1.167-second wait as Door_Move_Main.
		yield return new WaitForSeconds(1.167f);
		if (!Door_Ani.GetBool("Close_The_Door")) Door_Obj.SetActive(false);	// unless a close has begun
	}

	void Update()
	{
		// The Close_The_Door flag stops repeated presses from starting a second close and a second
		// scene load.
		if (Input.GetKeyDown(KeyCode.Escape) && !Door_Ani.GetBool("Close_The_Door"))
		{
			Door_Obj.SetActive(true);
			
			// Random.Range with integers excludes the upper bound, so this picks a translation
			// index from 25 to 41 inclusive.
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25,42));
			
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Loading_Text.text = Main_Manager.Loading_Detail_String;
			
			Door_Ani.SetBool("Close_The_Door",true);
			audio.PlayOneShot(Door_Close_Sound);
			
			StartCoroutine(Door_Move_Main());
		}
	}
	
	IEnumerator Door_Move_Main()
	{
		yield return new WaitForSeconds(1.167f);
		// Loads the main scene only after the close animation's wait.
		Application.LoadLevel ("KillBoss2_Main");
	}

	public void StarAdd_Test()
	{
		// Adds a single star through the profile and does nothing else on this screen.
		Profile_Script.Cacul_EntireStar_Plus(1);
	}

	//=======//
	public void CharaType_Activity_Checck(string Temp_Type)
	{
		int Entire_Star = 0;										// <--- 보유 캐릭터 포인트 적용중, 캐릭터 타입 별 분류 후 포인트 합
		// This is the sum of points already spent in this type, not the stars left to spend.
		Entire_Star = Profile_Script.Apply_CharacterType_Return(Temp_Type);

		//***********************************************************************//
		
		Character_Slot	Temp_Slot = null;

		// Temp_Type must be one of the three type names; otherwise Temp_Slot stays null and the
		// next use of it fails.
		for (int i=0; i<10; i++)
		{
			//*****************//
			if (Temp_Type == "STRENGTH")			{ Temp_Slot = Strength_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "AGILITY")		{ Temp_Slot = Agility_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "LUCK")			{ Temp_Slot = Luck_Obj[i].GetComponent<Character_Slot>(); }
			//*****************//
			
			if (Entire_Star >= Temp_Slot.NeedMin_TypeStar)
			{	Temp_Slot.Enable_ThisCheck = true;	}							// <--- 해당 캐릭터 습득가능, 보유 캐릭터 점수에 따라
			else if (Entire_Star < Temp_Slot.NeedMin_TypeStar)
			{	Temp_Slot.Enable_ThisCheck = false;	}						

			// For example, with 5 points in the type, a slot needing 3 turns enabled and a slot
			// needing 6 stays gray.
			Temp_Slot.Enable_Color();

			//=======//

			if (Temp_Slot.LowSlot_Obj != null)
			{
				//*****************//
				Character_Slot	Temp_LowSlot = Temp_Slot.LowSlot_Obj.GetComponent<Character_Slot>();
				//*****************//

				if(Temp_Slot.Current_Point == Temp_Slot.Max_Point)
				{
					Temp_LowSlot.Enable_HighCheck = true;											// <--- 해당 슬롯, 자신의 위 슬롯 만족에 따라
					// The low slot's link image is white when this slot is maxed and gray (100)
					// otherwise. Slots that are no slot's LowSlot_Obj never get Enable_HighCheck
					// set here, so they keep their serialized value.
					Temp_LowSlot.Improve_Link.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
				}
				else if (Temp_Slot.Current_Point != Temp_Slot.Max_Point)
				{
					Temp_LowSlot.Enable_HighCheck = false;											// <--- 해당 슬롯, 자신의 위 슬롯 만족에 따라
					Temp_LowSlot.Improve_Link.GetComponent<Image>().color = hexColor(100, 100, 100, 255);
				}

				// The low slot is recolored because its Enable_HighCheck may have just changed.
				Temp_LowSlot.Enable_Color();
			}
		}
	}

	/// <summary>
	/// Decides whether the + button is live for Select_Slot and colors Improve_Text to match. All
	/// four conditions must hold: the upper slot is maxed, the type minimum is met, the slot is
	/// below its max, and at least one star remains.
	/// </summary>
	public void Improve_Button_Check()
	{
		//***********************************************************************// 
		
		int Entire_Star = 0;
		// Here the value is the unspent star pool, unlike the per-type sum used by the other
		// checks.
		Entire_Star = Profile_Script.Remain_Star_Return();											// <--- + 버튼 활성화 부분코드

		ImproveButton_Bool = false;
		
		//=======//
		if(Select_Slot.Enable_HighCheck==true && 													// <--- 해당 슬롯 자신의 위 슬롯 완료여부
		   Select_Slot.Enable_ThisCheck==true &&													// <--- 해당 캐릭터 타입별 분류 후 포인트 합
		   Select_Slot.Current_Point < Select_Slot.Max_Point &&										// <--- 해당 캐릭터 포인트가 MAX가 될수 있는가
		   Entire_Star > 0)																			// <--- 캐릭터 포인트 보유여부
		{
			// A slot flagged Skill_Activity can gain points only while the six fixed slots listed
			// below, other than itself, hold none. For example, with 2 points in Strength_Obj[5],
			// selecting any other flagged slot gives a sum of 2 and the button turns off.
			int	Catalys_Check = 0;
			
			if (Select_Slot.Skill_Activity == true)
			{
				if (Select_Slot != Strength_Obj[3].GetComponent<Character_Slot>())	{	Catalys_Check += Strength_Obj[3].GetComponent<Character_Slot>().Current_Point;	}
				if (Select_Slot != Strength_Obj[5].GetComponent<Character_Slot>())	{	Catalys_Check += Strength_Obj[5].GetComponent<Character_Slot>().Current_Point;	}
				if (Select_Slot != Agility_Obj[4].GetComponent<Character_Slot>())	{	Catalys_Check += Agility_Obj[4].GetComponent<Character_Slot>().Current_Point;	}
				if (Select_Slot != Agility_Obj[7].GetComponent<Character_Slot>())	{	Catalys_Check += Agility_Obj[7].GetComponent<Character_Slot>().Current_Point;	}
				if (Select_Slot != Luck_Obj[3].GetComponent<Character_Slot>())		{	Catalys_Check += Luck_Obj[3].GetComponent<Character_Slot>().Current_Point;		}
				if (Select_Slot != Luck_Obj[9].GetComponent<Character_Slot>())		{	Catalys_Check += Luck_Obj[9].GetComponent<Character_Slot>().Current_Point;	}
				
				if(Catalys_Check <= 0)
				{	ImproveButton_Bool = true;	}
				else if (Catalys_Check > 0)
				{	ImproveButton_Bool = false;	}
			}
			else if (Select_Slot.Skill_Activity == false)
			{	ImproveButton_Bool = true;	}
		}

		if (ImproveButton_Bool == true)
		{
			// Green marks the button as usable; dark gray means Imporve_Button will ignore the
			// press.
			Improve_Text.GetComponent<Text>().color = hexColor(172, 210, 40, 255);
		}
		else if (ImproveButton_Bool == false)
		{
			Improve_Text.GetComponent<Text>().color = hexColor(31, 31, 31, 255);
		}
	}

	/// <summary>
	/// Decides whether the - button is live for Select_Slot by scanning all ten slots of the given
	/// type, then recolors the button and its label.
	/// </summary>
	public void Undo_Button_Check(string Temp_Type)
	{
		int Entire_Star = 0;
		Entire_Star = Profile_Script.Apply_CharacterType_Return(Temp_Type);
		
		Character_Slot	Temp_Slot = null;
		
		// Starts true, and any failing condition in the loop sets it false; nothing sets it back
		// to true.
		UndoButton_Bool = true;
		for (int i=0; i<10; i++)
		{
			//*****************//
			if 		(Temp_Type == "STRENGTH")			{ Temp_Slot = Strength_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "AGILITY")			{ Temp_Slot = Agility_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "LUCK")				{ Temp_Slot = Luck_Obj[i].GetComponent<Character_Slot>(); }
			//*****************//

			if (Select_Slot.Current_Point <= 0)																//<--- - 버튼 해당 슬롯 포인트 보유
			{	UndoButton_Bool = false;	}

			// Removing one point from this type must not drop the total below the minimum of
			// another occupied slot, after that slot's own points are taken out. For example, with
			// a total of 6 and another slot holding 2 and needing 4, (6-1)-2 is 3, which is below
			// 4, so undo is blocked.
			if(((Entire_Star - 1) - Temp_Slot.Current_Point) < Temp_Slot.NeedMin_TypeStar && 				//<--- - 그 외의 슬롯에서 사용한 포인트보다 보유한 포인트가 많은가
			   Temp_Slot.Current_Point > 0 && Temp_Slot != Select_Slot)
			{	UndoButton_Bool = false;	}

			// A slot cannot give up points while the slot below it holds any, because that slot is
			// unlocked only while this one is maxed.
			if (Select_Slot.LowSlot_Obj != null)															// <--- - 해당 슬롯 아래에 슬롯이 있는가
			{
				if(Select_Slot.LowSlot_Obj.GetComponent<Character_Slot>().Current_Point > 0)				// <--- - 아래 슬롯에 포인트가 있는가
				{	UndoButton_Bool = false;	}
			}
		}

		if (UndoButton_Bool == true)
		{
			// White with a green label when undo is allowed, and dimmed when it is not.
			UndoButton.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
			Undo_Text.GetComponent<Text>().color = hexColor(59, 88, 3, 255);
		}
		else if (UndoButton_Bool == false)
		{
			UndoButton.GetComponent<Image>().color = hexColor(100, 100, 100, 255);
			Undo_Text.GetComponent<Text>().color = hexColor(20, 37, 3, 255);
		}
	}

	/// <summary>
	/// Zeroes every slot of the type through ThisPoint_Reset, which refunds each slot's points to
	/// the remaining pool.
	/// </summary>
	void Reset_Button_Activity(string Temp_Type)
	{
		Character_Slot	Temp_Slot = null;

		for (int i=0; i<10; i++)
		{
			//*****************//
			if 		(Temp_Type == "STRENGTH")			{ Temp_Slot = Strength_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "AGILITY")			{ Temp_Slot = Agility_Obj[i].GetComponent<Character_Slot>(); }
			else if (Temp_Type == "LUCK")				{ Temp_Slot = Luck_Obj[i].GetComponent<Character_Slot>(); }
			//*****************//

			Temp_Slot.ThisPoint_Reset();
		}
	}

	//********************************************************************//
	public void Imporve_Button()
	{
		// The sound plays on every press, even when the cached flag makes the press do nothing.
		audio.PlayOneShot(Improve_Button_Sound);

		if (ImproveButton_Bool == true)
		{
			// ThisPoint_Plus already refreshes the panel. The later SlotDetail_Button call repeats
			// that refresh after CharaType_Activity_Checck, so the button checks see the new
			// unlock flags.
			Select_Slot.ThisPoint_Plus();						
			EachCharac_ValText();
			
			CharaType_Activity_Checck(Select_Slot.Charac_Type);
			Select_Slot.SlotDetail_Button();
		}
	}
	
	public void Undo_Button()
	{
		audio.PlayOneShot(Undo_Button_Sound);

		if (UndoButton_Bool == true)
		{
			Select_Slot.ThisPoint_Minus();
			EachCharac_ValText();
			
			CharaType_Activity_Checck(Select_Slot.Charac_Type);
			Select_Slot.SlotDetail_Button();
		}
	}

	public void Reset_Button()
	{
		audio.PlayOneShot(Undo_Button_Sound);
		
		// Resets only when the selected slot's type has points spent.
		if (Profile_Script.Apply_CharacterType_Return(Select_Slot.Charac_Type) > 0)
		{
			Reset_Button_Activity(Select_Slot.Charac_Type);
			EachCharac_ValText();
			
			CharaType_Activity_Checck(Select_Slot.Charac_Type);
			Select_Slot.SlotDetail_Button();
		}
	}

	//********************************************************************//
	void EachCharac_ValText()
	{
		// Each label is a translated prefix followed by the type's current point total.
		Strength_Text.text = Json_Translation_Script.Translation_Character(1) + Profile_Script.Apply_CharacterType_Return("STRENGTH").ToString();
		Agility_Text.text = Json_Translation_Script.Translation_Character(2) + Profile_Script.Apply_CharacterType_Return("AGILITY").ToString();
		Luck_Text.text = Json_Translation_Script.Translation_Character(3) + Profile_Script.Apply_CharacterType_Return("LUCK").ToString();

		// The three type totals are saved to fixed PlayerPrefs keys on every refresh.
		PlayerPrefs.SetInt("KillBoss2_Growth_7", Profile_Script.Apply_CharacterType_Return("STRENGTH"));
		PlayerPrefs.SetInt("KillBoss2_Growth_8", Profile_Script.Apply_CharacterType_Return("AGILITY"));
		PlayerPrefs.SetInt("KillBoss2_Growth_9", Profile_Script.Apply_CharacterType_Return("LUCK"));
	}

	//=======//
	Vector4 hexColor( float r, float g, float b, float a)
	{
		// Scales 0–255 channels to Unity's 0–1 range, for example 172 becomes about 0.675. The
		// Vector4 converts implicitly when assigned to a Color.
		return new Vector4(r/255, g/255, b/255, a/255);
	}
}
