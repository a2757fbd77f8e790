/*
 * Represents one upgradable slot whose point count is stored in PlayerPrefs under "Character" plus
 * Charac_Title; Current_Point is a cached copy refreshed by ThisPoint_Write. On Start it picks
 * localized name, detail, value prefix, unit and suffix from Charac_Type and Charac_Title, then
 * loads its points. Clicking it makes it the manager's Select_Slot, fills the manager's detail
 * texts with the current and next values, and asks the manager to recheck its + and - buttons. The
 * plus, minus and reset methods change the stored count, move the same amount between the
 * profile's remaining stars and its per-type total, and save the derived value under Charac_Title
 * plus " Value".
 */
using UnityEngine;
using UnityEngine.UI;

public class Character_Slot : MonoBehaviour {
	
	/// <summary>
	/// Forms every PlayerPrefs key for this slot and selects the strings in String_Keyin, so two
	/// slots with the same title share one stored count.
	/// </summary>
	public string	Charac_Title;
	private string	Charac_Name;
	public string 	Charac_Type;
	/// <summary>
	/// A badge shown only while the slot has more than zero points.
	/// </summary>
	public GameObject	CurrentPoint_Obj;
	public Text			CurrentPoint_Text;
	public Sprite 		Base_Image;
	/// <summary>
	/// Reloaded from PlayerPrefs by ThisPoint_Write. The manager's checks read this cached copy,
	/// not the stored value.
	/// </summary>
	public int 			Current_Point;
	public int 			Max_Point;
	private string    	Character_Detail;
	private string    	Front_Mark;
	private string		Back_Mark;
	private string		Unit; 
	/// <summary>
	/// The displayed and saved value is Init_Value + Puls_Value × points; for example Init 10, Puls
	/// 5 and 3 points give 25.
	/// </summary>
	public int			Init_Value;
	public int			Puls_Value;
	public int 			NeedMin_TypeStar;							// 캐릭터 별 최소요구치
	/// <summary>
	/// Marks the slot for the six-slot check in Character_Manager.Improve_Button_Check.
	/// </summary>
	public bool 		Skill_Activity = false;
	public bool			Enable_ThisCheck = false;					// 해당 캐릭터 별 포인트 합 기준
	public bool			Enable_HighCheck = false;					// 해당 슬롯 자신 위에 슬롯이 Max 일 경우
	/// <summary>
	/// The slot unlocked below this one once this slot is maxed. It may be null, and the manager
	/// tests for that.
	/// </summary>
	public GameObject	LowSlot_Obj;
	/// <summary>
	/// Recolored by the manager to show whether the link from the upper slot is satisfied.
	/// </summary>
	public GameObject	Improve_Link;

	public GameObject	Character_Manager;
	public GameObject 	Profile_Panel;
    private Profile_Panel Profile_Script;
	public AudioClip	Entire_Button_Sound;

	//============//
	void   Start () {

		// Needed by the detail panel and by every point change to read and adjust the profile's
		// stars.
		Profile_Script = Profile_Panel.GetComponent<Profile_Panel>();
		// Strings are chosen once here. A title or type not matched in String_Keyin leaves the
		// name, detail, marks and unit null.
		String_Keyin();
		ThisPoint_Write();
	}
	
	/// <summary>
	/// Makes this slot the manager's selection and writes its details into the manager's shared
	/// texts. The button checks it triggers at the end read the state set here.
	/// </summary>
	public void SlotDetail_Button()
	{
		audio.PlayOneShot(Entire_Button_Sound);
		
		Character_Manager	Temp_CM = Character_Manager.GetComponent<Character_Manager>();

		// Assigned first because Improve_Button_Check and Undo_Button_Check below act on
		// Select_Slot.
		Temp_CM.Select_Slot = gameObject.GetComponent<Character_Slot>();

		Temp_CM.Charac_Name_Text.text = Charac_Name;
		Temp_CM.Slot_Sprite.GetComponent<Image>().sprite = Base_Image;
		Temp_CM.Character_Detail_Text.text = Character_Detail;
		
		// These six titles show "-" at zero points instead of their base value; all other titles
		// show Init_Value even before any point is spent.
		if (Charac_Title != "Attack of beginner" && Charac_Title != "Vitality" && Charac_Title != "Loneliness and confusion" &&
		    Charac_Title != "Recovery of steel"  && Charac_Title != "Traces of blood" && Charac_Title != "Shadow in the heavens")
		{
			// For example, with Front_Mark "+", Init 10, Puls 5, 2 points and Back_Mark " Kg",
			// this shows "+20 Kg".
			Temp_CM.Before_Val_Text.text = Front_Mark + (Init_Value + (Puls_Value * Current_Point)).ToString() + Back_Mark;
		}
		else
		{
			if(Current_Point==0)
			{
				Temp_CM.Before_Val_Text.text = "-";
			}
			else if (Current_Point!=0)
			{
				Temp_CM.Before_Val_Text.text = Front_Mark + (Init_Value + (Puls_Value * Current_Point)).ToString() + Back_Mark;
			}
		}
		
		Temp_CM.Before_Unit_Text.text = Unit;

		// Previews the value one point higher, or shows "Max" once Current_Point has reached
		// Max_Point.
		if (Max_Point > Current_Point)
		{
			Temp_CM.After_Val_Text.text = Front_Mark + (Init_Value + (Puls_Value * (Current_Point + 1))).ToString() + Back_Mark;
		}
		else if (Max_Point <= Current_Point)
		{
			Temp_CM.After_Val_Text.text = "Max";
		}

		Temp_CM.After_Unit_Text.text = Unit;

		// Only the three known types set this label; any other type leaves the previous slot's
		// text in place.
		if (Charac_Type == "STRENGTH")
		{
			Temp_CM.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character(4);
		}
		else if (Charac_Type == "AGILITY")
		{
			Temp_CM.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character(5);
		}
		else if (Charac_Type == "LUCK")
		{
			Temp_CM.Need_CharacType_Text.text = Json_Translation_Script.Translation_Character(6);
		}

		Temp_CM.NeedMin_StarText.text = NeedMin_TypeStar.ToString();
		// Remaining unspent stars from the profile, followed by the "EA" suffix.
		Temp_CM.Remain_StarText.text = Profile_Script.Remain_Star_Return().ToString() + "EA";
		Temp_CM.Improve_Text.text = Current_Point.ToString() + "/" + Max_Point.ToString();
		
		// Runs last so both checks see this slot as selected; the undo check also needs this
		// slot's type.
		Temp_CM.Improve_Button_Check();
		Temp_CM.Undo_Button_Check(Charac_Type);
	}
	
	/// <summary>
	/// Has no bounds check of its own. Character_Manager calls it only when ImproveButton_Bool is
	/// true.
	/// </summary>
	public void ThisPoint_Plus()
	{
		// Increments the stored count rather than Current_Point, then reloads the cache from
		// storage.
		PlayerPrefs.SetInt("Character" + Charac_Title, PlayerPrefs.GetInt("Character" + Charac_Title) + 1);
		ThisPoint_Write();
		// One star moves from the remaining pool into this slot's type total.
		Profile_Script.Cacul_RemainStar_Return(-1);
		Profile_Script.Cacul_CharacterType_Return(Charac_Type, 1);
		// Refreshes the detail panel so the value texts and button states reflect the new count.
		SlotDetail_Button();
	}
	
	/// <summary>
	/// Mirror of ThisPoint_Plus with no lower bound of its own; the manager gates it with
	/// UndoButton_Bool.
	/// </summary>
	public void ThisPoint_Minus()
	{
		PlayerPrefs.SetInt("Character" + Charac_Title, PlayerPrefs.GetInt("Character" + Charac_Title) - 1);
		ThisPoint_Write();											// <--- 이 캐릭터 포인트 차감
		Profile_Script.Cacul_RemainStar_Return(+1);					// <--- 남은 포인트에 포인트 추가
		Profile_Script.Cacul_CharacterType_Return(Charac_Type, -1);	// <--- 해당 타입의 포인트 감소
		SlotDetail_Button();
	}

	/// <summary>
	/// Refunds the slot's whole stored count at once. For example, 3 points add 3 to the remaining
	/// stars and subtract 3 from the type total. It does nothing when the cached count is zero.
	/// </summary>
	public void ThisPoint_Reset()
	{
		if(Current_Point > 0)
		{
			// Read before zeroing so the refund uses the amount that was stored.
			int	Temp_Point = PlayerPrefs.GetInt("Character" + Charac_Title);
			
			PlayerPrefs.SetInt("Character" + Charac_Title, 0);
			ThisPoint_Write();											// <--- 이 캐릭터 포인트 차감
			Profile_Script.Cacul_RemainStar_Return(Temp_Point);			// <--- 남은 포인트에 포인트 추가
			Profile_Script.Cacul_CharacterType_Return(Charac_Type, -Temp_Point);	// <--- 해당 타입의 포인트 감소
		}
	}

	/// <summary>
	/// Reloads the point count and saves the derived value, e.g. Init 10 and Puls 5 at 4 points
	/// save 30 under the title plus " Value".
	/// </summary>
	public void ThisPoint_Write()
	{
		Current_Point = PlayerPrefs.GetInt("Character" + Charac_Title);
		PlayerPrefs.SetInt(Charac_Title + " Value", Init_Value + (Puls_Value * Current_Point));
		
		// The badge is hidden at zero or less, so an untouched slot shows no count.
		if (Current_Point > 0)
		{
			CurrentPoint_Obj.SetActive(true);
			CurrentPoint_Text.text = Current_Point.ToString() + "/" + Max_Point.ToString();
		}
		else if(Current_Point <= 0)
		{
			CurrentPoint_Obj.SetActive(false);
		}
	}

	/// <summary>
	/// White only when both the type minimum and the upper-slot condition are met; otherwise gray
	/// (150).
	/// </summary>
	public void Enable_Color()
	{
		if (Enable_ThisCheck==true && Enable_HighCheck ==true)
		{
			gameObject.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
		}
		else if (Enable_ThisCheck==false ||  Enable_HighCheck ==false)
		{
			gameObject.GetComponent<Image>().color = hexColor(150, 150, 150, 255);
		}
	}

	/// <summary>
	/// Same 0–255 to 0–1 scaling as the manager's helper.
	/// </summary>
	Vector4 hexColor( float r, float g, float b, float a)
	{
		return new Vector4(r/255, g/255, b/255, a/255);
	}

	//========================//
	private void String_Keyin ()
	{
		//========================//
		if (Charac_Type == "STRENGTH")
		{
			//========================//
			if (Charac_Title == "Light weight")
			{
				// For example, 3 points at Init 0 and Puls 2 would display "+6 Kg" with this
				// branch's marks.
				Charac_Name = Json_Translation_Script.Translation_Character(10);
				Character_Detail = Json_Translation_Script.Translation_Character(20);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(70); Back_Mark = " Kg";
			}
			else if (Charac_Title == "Reinforcement")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(11);
				Character_Detail = Json_Translation_Script.Translation_Character(21);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Stamina")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(12);
				Character_Detail = Json_Translation_Script.Translation_Character(22);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(72); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Attack of beginner")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(13);
				Character_Detail = Json_Translation_Script.Translation_Character(23);
				Front_Mark = "x"; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = "%";
			}
			else if (Charac_Title == "Catalyst")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(14);
				Character_Detail = Json_Translation_Script.Translation_Character(24);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(73); Back_Mark = "%";
			}
			else if (Charac_Title == "Vitality")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(15);
				Character_Detail = Json_Translation_Script.Translation_Character(25);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(74); Back_Mark = "%";
			}
			else if (Charac_Title == "Active")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(16);
				Character_Detail = Json_Translation_Script.Translation_Character(26);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(72); Back_Mark = "%";
			}
			else if (Charac_Title == "Custom made")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(17);
				Character_Detail = Json_Translation_Script.Translation_Character(27);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = "%";
			}
			else if (Charac_Title == "Life and death")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(18);
				Character_Detail = Json_Translation_Script.Translation_Character(28);
				// The prefix is "Max " here, so the value reads as a cap, such as "Max 30%".
				Front_Mark = "Max "; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = "%";
			}
			else if (Charac_Title == "Muscular strength")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(19);
				Character_Detail = Json_Translation_Script.Translation_Character(29);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(70); Back_Mark = " Kg";
			}
			//========================//
		}
		else if (Charac_Type == "AGILITY")
		{
			//========================//
			if (Charac_Title == "Iron jail")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(30);
				Character_Detail = Json_Translation_Script.Translation_Character(40);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(76); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Solidity")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(31);
				Character_Detail = Json_Translation_Script.Translation_Character(41);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(75); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Double pace")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(32);
				Character_Detail = Json_Translation_Script.Translation_Character(42);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(77); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Fusillade")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(33);
				Character_Detail = Json_Translation_Script.Translation_Character(43);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(78); Back_Mark = "%";
			}
			else if (Charac_Title == "Loneliness and confusion")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(34);
				Character_Detail = Json_Translation_Script.Translation_Character(44);
				// No prefix, so only the number and " Sec" are shown.
				Front_Mark = string.Empty; Unit = Json_Translation_Script.Translation_Character(79); Back_Mark = " Sec";
			}
			else if (Charac_Title == "Repair")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(35);
				Character_Detail = Json_Translation_Script.Translation_Character(45);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(80); Back_Mark = " Sec";
			}
			else if (Charac_Title == "Repetition")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(36);
				Character_Detail = Json_Translation_Script.Translation_Character(46);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = "%";
			}
			else if (Charac_Title == "Recovery of steel")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(37);
				Character_Detail = Json_Translation_Script.Translation_Character(47);
				Front_Mark = string.Empty; Unit = Json_Translation_Script.Translation_Character(79); Back_Mark = " Sec";
			}
			else if (Charac_Title == "Afterimage")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(38);
				Character_Detail = Json_Translation_Script.Translation_Character(48);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(81); Back_Mark = string.Empty;
			}
			else if (Charac_Title == "Transcendence")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(39);
				Character_Detail = Json_Translation_Script.Translation_Character(49);
				// A "-" prefix, so the number reads as a reduction, such as "-10%".
				Front_Mark = "-"; Unit = Json_Translation_Script.Translation_Character(79); Back_Mark = "%";
			}
			//========================//
		}			
		else if (Charac_Type == "LUCK")
		{
			//========================//
			if (Charac_Title == "More")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(50);
				Character_Detail = Json_Translation_Script.Translation_Character(60);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(82); Back_Mark = "%";
			}
			else if (Charac_Title == "Penetration")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(51);
				Character_Detail = Json_Translation_Script.Translation_Character(61);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(83); Back_Mark = "%";
			}
			else if (Charac_Title == "Evade")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(52);
				Character_Detail = Json_Translation_Script.Translation_Character(62);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(84); Back_Mark = "%";
			}
			else if (Charac_Title == "Traces of blood")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(53);
				Character_Detail = Json_Translation_Script.Translation_Character(63);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(85); Back_Mark = " Sec";
			}
			else if (Charac_Title == "Autogenous")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(54);
				Character_Detail = Json_Translation_Script.Translation_Character(64);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(74); Back_Mark = "%";
			}
			else if (Charac_Title == "Lucky dream")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(55);
				Character_Detail = Json_Translation_Script.Translation_Character(65);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(86); Back_Mark = "%";
			}
			else if (Charac_Title == "Fatal blow")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(56);
				Character_Detail = Json_Translation_Script.Translation_Character(66);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(87); Back_Mark = "%";
			}
			else if (Charac_Title == "Detection")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(57);
				Character_Detail = Json_Translation_Script.Translation_Character(67);
				// The number is appended after "+0.", so a value of 5 shows as "+0.5 /2 Sec". This
				// only reads as a decimal while the value stays a single digit.
				Front_Mark = "+0."; Unit = Json_Translation_Script.Translation_Character(88); Back_Mark = " /2 Sec";
			}
			else if (Charac_Title == "Understanding")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(58);
				Character_Detail = Json_Translation_Script.Translation_Character(68);
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(85); Back_Mark = "%";
			}
			else if (Charac_Title == "Shadow in the heavens")
			{
				Charac_Name = Json_Translation_Script.Translation_Character(59);
				Character_Detail = Json_Translation_Script.Translation_Character(69);
				// Empty suffix, so only the prefix and the number appear beside the unit label.
				Front_Mark = "+"; Unit = Json_Translation_Script.Translation_Character(71); Back_Mark = string.Empty;
			}
			//========================//
		}
		//========================//
	}
}
