/*
 * Drives a three-page shop screen for diamonds, flags and gold. Five slot buttons are filled from
 * inspector sprites and hard-coded amounts, and clicks go either to Purchases.PurchaseItem with a
 * product id or to a confirm popup that spends the diamond balance kept in PlayerPrefs. Start sets
 * fonts, plays the door-opening animation and shows the diamond page. Display_Title records the
 * visible page so the left and right buttons can cycle Diamond, Flag and Gold in opposite orders.
 * Every page redraw clears and re-adds its button listeners, and Escape closes the door and loads
 * the main scene after a fixed delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Text;

/// <summary>
/// Every method reaches into fixed child indices of the assigned slot and popup objects, so
/// reordering those children in the scene breaks the lookups.
/// </summary>
public class Cash_Manager : MonoBehaviour
{
	/// <summary>
	/// Five slot roots, indexed 0 to 4 by every display method. Each must hold a Text at child 0
	/// for the bonus tag such as "+20%" and a Text at child 1 for the amount. Child 2 is a Button
	/// whose own child 0 is the price label with Text, RectTransform and Outline, and whose child 1
	/// is shown only on diamond-priced pages.
	/// </summary>
	public GameObject[] 	Cash_SlotButton = new GameObject[5];
	public Image 			Cash_MainImage;
	/// <summary>
	/// Each sprite array has six entries: index 0 goes to Cash_MainImage and indices 1 to 5 go to
	/// slots 0 to 4 of the matching page.
	/// </summary>
	public Sprite[] 		Cash_DiaImage = new Sprite[6];
	public Sprite[] 		Cash_FlagImage = new Sprite[6];
	public Sprite[] 		Cash_GoldImage = new Sprite[6];
	
	/// <summary>
	/// Button bound to Event_Button; each page hides it once the PlayerPrefs key
	/// KillBoss2_LuchEvent_1 reads "Enablebuy".
	/// </summary>
	public GameObject		Cash_EventButton;
	
	/// <summary>
	/// Name of the page currently shown, set only by the three display methods. It stays null until
	/// Start calls Dia_Display, and while it is null the left and right buttons change nothing but
	/// still play their sound.
	/// </summary>
	string					Display_Title;
	
	/// <summary>
	/// Local positions for the price label. Real-money pages keep it at x 0, while diamond-priced
	/// pages move it 14 units right; those are also the pages that activate the label's sibling at
	/// child 1.
	/// </summary>
	Vector3 				Dollar_Vector3 = new Vector3(0,-2,0);
	Vector3 				Diamond_Vector3 = new Vector3(14,-2,0);
	
	
	/// <summary>
	/// Shared popup root. CostCheck_FromDia opens it together with Purchase_Popup, and a failed
	/// diamond check opens it together with Notice_Popup; nothing in this class closes them again.
	/// </summary>
	public GameObject		Popup_Obj;
	public GameObject		Purchase_Popup;
	public GameObject 		Notice_Popup;
	public Text				Purchase_Text;
	public Text				Notice_Text;
	
	/// <summary>
	/// Door overlay driven by the Open_The_Door and Close_The_Door bools. Close_The_Door also
	/// serves as the marker that a scene exit is underway.
	/// </summary>
	public GameObject		Door_Obj;
	public Animator			Door_Ani;
	public Text				Loading_Text;
	
	public AudioClip		Entire_Button_Sound;
	public AudioClip		Door_Open_Sound;
	public AudioClip		Door_Close_Sound;
	
	/// <summary>
	/// The five price labels and the event label get the "Fonth" font. Loading_Text is given that
	/// font several times but ends on "Dimbo" before its text is written, so only that last
	/// assignment shows.
	/// </summary>
	void Start ()
	{
		// Assumes the event button's first child holds its label; each display method writes the
		// same child's text.
		Text Event_Text1 = Cash_EventButton.transform.GetChild(0).GetComponent<Text>(); 
		Font temp_loadingFont = Json_Translation_Script.Return_Font("Fonth");
		Loading_Text.font = temp_loadingFont;
        Event_Text1.font = temp_loadingFont;
        Text temp_text = Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>();
		
		temp_loadingFont = Json_Translation_Script.Return_Font("Fonth");
		Loading_Text.font = temp_loadingFont;
        temp_text.font = temp_loadingFont;
        Text temp_text2 = Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>();
		
		temp_loadingFont = Json_Translation_Script.Return_Font("Fonth");
		Loading_Text.font = temp_loadingFont;
        temp_text2.font = temp_loadingFont;
        Text temp_text3 = Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>();
		temp_text3.font = Json_Translation_Script.Return_Font("Fonth");
		Text temp_text4 = Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>();
		temp_text4.font = Json_Translation_Script.Return_Font("Fonth");
		Text temp_text5 = Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>();
		temp_text5.font = Json_Translation_Script.Return_Font("Fonth");
		
		// The door is activated with Main_Manager.Loading_Detail_String shown and told to open,
		// and Door_Active_False hides it after 1.167 seconds.
		Door_Obj.SetActive(true);
		Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		
		Loading_Text.text = Main_Manager.Loading_Detail_String;
		Door_Ani.SetBool("Open_The_Door",true);
		audio.PlayOneShot(Door_Open_Sound);
		
		StartCoroutine(Door_Active_False());
		
		// Diamonds are the first page shown, and this call also sets Display_Title so the arrow
		// buttons work.
		Dia_Display();
	}
	
	/// <summary>
	/// Runs once per Start. If Escape was pressed during the wait, Update has already set
	/// Close_The_Door and needs the overlay visible for the closing sequence, so the door is left
	/// active.
	/// </summary>
	IEnumerator Door_Active_False()
	{
		yield return new WaitForSeconds(1.167f);
		if (!Door_Ani.GetBool("Close_The_Door")) Door_Obj.SetActive(false);	// unless a close has begun
	}
	
	/// <summary>
	/// Escape starts the exit sequence once. Close_The_Door is false only until the first press
	/// sets it, so later presses neither replay the sound nor start a second Door_Move_Main.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !Door_Ani.GetBool("Close_The_Door"))
		{
			Door_Obj.SetActive(true);
			// Random.Range with ints excludes the upper bound, so a line is picked from
			// translation indices 25 to 41. It is stored back into
			// Main_Manager.Loading_Detail_String and then shown on the door.
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(UnityEngine.Random.Range(25,42));
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Loading_Text.text = Main_Manager.Loading_Detail_String;
			Door_Ani.SetBool("Close_The_Door",true);
			audio.PlayOneShot(Door_Close_Sound);
			
			StartCoroutine(Door_Move_Main());
		}
	}
	
	/// <summary>
	/// Waits the same 1.167 seconds as the opening before the main scene replaces this one; nothing
	/// cancels it once started.
	/// </summary>
	IEnumerator Door_Move_Main()
	{
		yield return new WaitForSeconds(1.167f);
		Application.LoadLevel("KillBoss2_Main");
	}
	
	/// <summary>
	/// Shows the real-money page. Its price labels carry translated strings 11 to 15 in green, and
	/// each slot's price button passes a product id to Inapp_Button; this page writes nothing to
	/// the PlayerPrefs diamond balance.
	/// </summary>
	void Dia_Display()
	{
		Display_Title = "Diamond";
		
		// A missing key reads as an empty string, so the event button is shown until something
		// stores "Enablebuy". The else branch tests the exact complement, so one of the two always
		// runs.
		if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") != "Enablebuy")
		{
			Cash_EventButton.SetActive(true);
			Cash_EventButton.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(16);
			// Clearing before adding keeps one handler per click even though this block runs on
			// every page switch. RemoveAllListeners removes only listeners added from script, not
			// ones set in the inspector.
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
			Cash_EventButton.transform.GetComponent<Button>().onClick.AddListener(delegate {Event_Button();});
		}
		else if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") == "Enablebuy")
		{
			Cash_EventButton.SetActive(false);
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
		}
		
		Cash_MainImage.sprite = Cash_DiaImage[0];
		Cash_SlotButton[0].GetComponent<Image>().sprite = Cash_DiaImage[1];
		Cash_SlotButton[0].transform.GetChild(0).transform.GetComponent<Text>().text = string.Empty;
		Cash_SlotButton[0].transform.GetChild(1).transform.GetComponent<Text>().text = "10EA";
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {Inapp_Button("killboss2_diamond_10ea");});
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(11);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Dollar_Vector3;
		// Green text on a dark outline marks real-money prices; the diamond-priced pages use light
		// grey (225) with a (39) outline instead.
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(160,223,34,255);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(36,36,36,255);
		// Hidden here and shown on the Flag and Gold pages, where the label sits at
		// Diamond_Vector3.
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
		
		
		Cash_SlotButton[1].GetComponent<Image>().sprite = Cash_DiaImage[2];
		Cash_SlotButton[1].transform.GetChild(0).transform.GetComponent<Text>().text = "+20%";
		Cash_SlotButton[1].transform.GetChild(1).transform.GetComponent<Text>().text = "30EA";
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {Inapp_Button("killboss2_diamond_30ea");});
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(12);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Dollar_Vector3;
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(160,223,34,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(36,36,36,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
		
		Cash_SlotButton[2].GetComponent<Image>().sprite = Cash_DiaImage[3];
		Cash_SlotButton[2].transform.GetChild(0).transform.GetComponent<Text>().text = "+40%";
		Cash_SlotButton[2].transform.GetChild(1).transform.GetComponent<Text>().text = "91EA";
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {Inapp_Button("killboss2_diamond_91ea");});
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(13);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Dollar_Vector3;
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(160,223,34,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(36,36,36,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);

		Cash_SlotButton[3].GetComponent<Image>().sprite = Cash_DiaImage[4];
		Cash_SlotButton[3].transform.GetChild(0).transform.GetComponent<Text>().text = "+60%";
		Cash_SlotButton[3].transform.GetChild(1).transform.GetComponent<Text>().text = "152EA";
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {Inapp_Button("killboss2_diamond_152ea");});
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(14);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Dollar_Vector3;
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(160,223,34,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(36,36,36,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);

		Cash_SlotButton[4].GetComponent<Image>().sprite = Cash_DiaImage[5];
		// Reset to white because the Flag page may have greyed this slot.
		Cash_SlotButton[4].GetComponent<Image>().color = Color.white;
			
		Cash_SlotButton[4].transform.GetChild(0).transform.GetComponent<Text>().text = "+100%";
		Cash_SlotButton[4].transform.GetChild(1).transform.GetComponent<Text>().text = "390EA";
		Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {Inapp_Button("killboss2_diamond_390ea");});
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(15);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Dollar_Vector3;
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(160,223,34,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(36,36,36,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Shows the flag page, where every slot is priced in diamonds. The CostCheck_FromDia arguments
	/// are item kind, amount granted and diamonds spent; for example, slot 1 grants 12 for 5. The
	/// displayed price strings are written separately and match those costs only by hand.
	/// </summary>
	void Flag_Display()
	{
		Display_Title = "Flag";
		
		if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") != "Enablebuy")
		{
			Cash_EventButton.SetActive(true);
			Cash_EventButton.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(16);
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
			Cash_EventButton.transform.GetComponent<Button>().onClick.AddListener(delegate {Event_Button();});
		}
		else if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") == "Enablebuy")
		{
			Cash_EventButton.SetActive(false);
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
		}
		
		Cash_MainImage.sprite = Cash_FlagImage[0];
		Cash_SlotButton[0].GetComponent<Image>().sprite = Cash_FlagImage[1];
		Cash_SlotButton[0].transform.GetChild(0).transform.GetComponent<Text>().text = string.Empty;
		Cash_SlotButton[0].transform.GetChild(1).transform.GetComponent<Text>().text = "2EA";
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		// Pressing only opens the confirm popup; nothing is spent until its Buy_Button runs
		// Purchase_Button_FromDia with these same numbers.
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Flag",2,1);});
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "1";
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;		
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[1].GetComponent<Image>().sprite = Cash_FlagImage[2];
		Cash_SlotButton[1].transform.GetChild(0).transform.GetComponent<Text>().text = "+20%";
		Cash_SlotButton[1].transform.GetChild(1).transform.GetComponent<Text>().text = "12EA";
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Flag",12,5);});
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "5";
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[2].GetComponent<Image>().sprite = Cash_FlagImage[3];
		Cash_SlotButton[2].transform.GetChild(0).transform.GetComponent<Text>().text = "+40%";
		Cash_SlotButton[2].transform.GetChild(1).transform.GetComponent<Text>().text = "42EA";
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Flag",42,15);});
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "15";
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[3].GetComponent<Image>().sprite = Cash_FlagImage[4];
		Cash_SlotButton[3].transform.GetChild(0).transform.GetComponent<Text>().text = "+60%";
		Cash_SlotButton[3].transform.GetChild(1).transform.GetComponent<Text>().text = "96EA";
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Flag",96,30);});
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "30";
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);

		Cash_SlotButton[4].GetComponent<Image>().sprite = Cash_FlagImage[5];
		
		// Slot 4 raises the cap stored in KillBoss2_Activity_Max. At 15 it is greyed to (50,50,50)
		// and left with no listener so it cannot be bought again; at 10 it is white and costs 49
		// diamonds. Only these two values are handled, so any other value leaves the slot's color
		// and listeners as the previous page set them.
		if(PlayerPrefs.GetInt("KillBoss2_Activity_Max")==15)
		{
			Cash_SlotButton[4].GetComponent<Image>().color = hexColor(50,50,50,255);
			Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		}
		else if (PlayerPrefs.GetInt("KillBoss2_Activity_Max")==10)
		{
			Cash_SlotButton[4].GetComponent<Image>().color = Color.white;
			Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
			// The amount argument is 0 because Purchase_Button_FromDia writes a fixed 15 for
			// Flag_Max and ignores the amount.
			Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Flag_Max",0,49);});
		}
		
		// These labels are set regardless of the branch above, so the greyed slot still shows its
		// price.
		Cash_SlotButton[4].transform.GetChild(0).transform.GetComponent<Text>().text = "30%SALE";
		Cash_SlotButton[4].transform.GetChild(1).transform.GetComponent<Text>().text = "MAX+5";
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "49";
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shows the gold page: five diamond-priced bundles, from 1750 gold for 5 diamonds up to 105000
	/// for 150. Each goes through the same confirm popup as the flag page.
	/// </summary>
	void Gold_Display()
	{
		Display_Title = "Gold";
		
		if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") != "Enablebuy")
		{
			Cash_EventButton.SetActive(true);
			Cash_EventButton.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Main_Etc(16);
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
			Cash_EventButton.transform.GetComponent<Button>().onClick.AddListener(delegate {Event_Button();});
		}
		else if(PlayerPrefs.GetString("KillBoss2_LuchEvent_1") == "Enablebuy")
		{
			Cash_EventButton.SetActive(false);
			Cash_EventButton.transform.GetComponent<Button>().onClick.RemoveAllListeners();
		}
		
		Cash_MainImage.sprite = Cash_GoldImage[0];
		Cash_SlotButton[0].GetComponent<Image>().sprite = Cash_GoldImage[1];
		Cash_SlotButton[0].transform.GetChild(0).transform.GetComponent<Text>().text = string.Empty;
		Cash_SlotButton[0].transform.GetChild(1).transform.GetComponent<Text>().text = "1750";
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[0].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Gold",1750,5);});
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "5";
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[0].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[1].GetComponent<Image>().sprite = Cash_GoldImage[2];
		Cash_SlotButton[1].transform.GetChild(0).transform.GetComponent<Text>().text = "+20%";
		Cash_SlotButton[1].transform.GetChild(1).transform.GetComponent<Text>().text = "5040";
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[1].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Gold",5040,12);});
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "12";
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[1].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[2].GetComponent<Image>().sprite = Cash_GoldImage[3];
		Cash_SlotButton[2].transform.GetChild(0).transform.GetComponent<Text>().text = "+40%";
		Cash_SlotButton[2].transform.GetChild(1).transform.GetComponent<Text>().text = "18620";
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[2].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Gold",18620,38);});
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "38";
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[2].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[3].GetComponent<Image>().sprite = Cash_GoldImage[4];
		Cash_SlotButton[3].transform.GetChild(0).transform.GetComponent<Text>().text = "+60%";
		Cash_SlotButton[3].transform.GetChild(1).transform.GetComponent<Text>().text = "45920";
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[3].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Gold",45920,82);});
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "82";
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[3].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
		Cash_SlotButton[4].GetComponent<Image>().sprite = Cash_GoldImage[5];
		// Undoes the grey the Flag page applies to slot 4 once the cap is bought.
		Cash_SlotButton[4].GetComponent<Image>().color = Color.white;
			
		Cash_SlotButton[4].transform.GetChild(0).transform.GetComponent<Text>().text = "+100%";
		Cash_SlotButton[4].transform.GetChild(1).transform.GetComponent<Text>().text = "105000";
		Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveAllListeners();
		Cash_SlotButton[4].transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(delegate {CostCheck_FromDia("Gold",105000,150);});
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = "150";
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<RectTransform>().localPosition = Diamond_Vector3;
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().color = hexColor(225,225,225,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Outline>().effectColor = hexColor(39,39,39,255);
		Cash_SlotButton[4].transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Opens the confirmation popup with translated string 9 and rebinds its Buy_Button to the
	/// chosen slot's arguments. Because listeners are cleared first, only the slot tapped last is
	/// bought. The anonymous delegate captures the three parameters so they are still available
	/// when the button is pressed.
	/// </summary>
	void CostCheck_FromDia(string Temp_Item, int Buy_ItemNum,int Minus_Dia)
	{
		Popup_Obj.SetActive(true);
		Purchase_Popup.SetActive(true);
		Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Purchase_Text.text = Json_Translation_Script.Translation_Main_Etc(9);
		// FindChild searches direct children only, so Buy_Button must sit immediately under
		// Purchase_Popup.
		Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.AddListener(delegate {Purchase_Button_FromDia(Temp_Item,Buy_ItemNum,Minus_Dia);});
		audio.PlayOneShot(Entire_Button_Sound);
	}
	
	/// <summary>
	/// Spends diamonds for an item after confirmation; a missing balance key reads as 0. For
	/// example, Gold with 1750 and 5 on a balance of 20 adds 1750 to KillBoss2_Gold and leaves 15
	/// diamonds. On a balance of 3 nothing changes and the notice popup shows translated string 10.
	/// </summary>
	void Purchase_Button_FromDia(string Temp_Item, int Buy_ItemNum,int Minus_Dia)
	{
		if(PlayerPrefs.GetInt("KillBoss2_Dia") >= Minus_Dia)
		{
			if(Temp_Item == "Flag")
			{
				PlayerPrefs.SetInt("KillBoss2_Activity_Cash",PlayerPrefs.GetInt("KillBoss2_Activity_Cash")+Buy_ItemNum);	
			}
			else if(Temp_Item == "Flag_Max")
			{
				// The cap is set to 15 rather than increased. Flag_Display runs at once so slot 4
				// turns grey and loses its listener, and the deduction below still runs because it
				// sits outside the item checks.
				PlayerPrefs.SetInt("KillBoss2_Activity_Max",15);
				Flag_Display();
			}
			else if(Temp_Item == "Gold")
			{
				PlayerPrefs.SetInt("KillBoss2_Gold",PlayerPrefs.GetInt("KillBoss2_Gold")+Buy_ItemNum);
			}
			// Runs after whichever grant branch matched, and only when the balance check held, so
			// the stored balance does not drop below zero here.
			PlayerPrefs.SetInt("KillBoss2_Dia",PlayerPrefs.GetInt("KillBoss2_Dia")-Minus_Dia);	
		}
		else if (PlayerPrefs.GetInt("KillBoss2_Dia") < Minus_Dia)
		{
			// The same Popup_Obj root as the confirm popup is reused, so both popups can be active
			// at once.
			Popup_Obj.SetActive(true);
			Notice_Popup.SetActive(true);
			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(10);
		}
		// Plays in both branches, after either the grant or the notice.
		audio.PlayOneShot(Entire_Button_Sound);
	}
	
	/// <summary>
	/// Plays the click and hands the product id, such as "killboss2_diamond_10ea", to
	/// Purchases.PurchaseItem. This method itself writes no PlayerPrefs.
	/// </summary>
	void Inapp_Button(string Plus_Dia)
	{
		audio.PlayOneShot(Entire_Button_Sound);
		Purchases.PurchaseItem(Plus_Dia);
	}
	
	/// <summary>
	/// Starts the event purchase and redraws the diamond page right away, which re-reads
	/// KillBoss2_LuchEvent_1. The redraw happens whichever page was showing, so Display_Title
	/// becomes Diamond.
	/// </summary>
	void Event_Button()
	{
		audio.PlayOneShot(Entire_Button_Sound);
		Purchases.PurchaseItem("killboss2_lunch_evnet_1");
		Dia_Display();
	}
	
	/// <summary>
	/// Cycles Diamond to Flag to Gold and back to Diamond, redrawing all five slots and their
	/// listeners on each step.
	/// </summary>
	public void Cash_Left_Button()
	{
		if(Display_Title == "Diamond")
		{
			Flag_Display();
		}
		else if(Display_Title == "Flag")
		{
			Gold_Display();
		}
		else if(Display_Title == "Gold")
		{
			Dia_Display();
		}
		audio.PlayOneShot(Entire_Button_Sound);
	}
	
	/// <summary>
	/// Walks the same ring as Cash_Left_Button in reverse: Diamond to Gold to Flag to Diamond.
	/// </summary>
	public void Cash_Right_Button()
	{
		if(Display_Title == "Diamond")
		{
			Gold_Display();
		}
		else if(Display_Title == "Flag")
		{
			Dia_Display();
		}
		else if(Display_Title == "Gold")
		{
			Flag_Display();
		}
		audio.PlayOneShot(Entire_Button_Sound);
	}
	/// <summary>
	/// Converts 0 to 255 channel values to the 0 to 1 range Unity colors use; for example,
	/// (160,223,34,255) gives about (0.627, 0.875, 0.133, 1). The parameters are floats, so these
	/// are not integer divisions. The Vector4 is converted implicitly wherever it is assigned to a
	/// Color.
	/// </summary>
	Vector4 hexColor(float r, float g, float b, float a)
	{
		return new Vector4(r/255, g/255, b/255, a/255);
	}
}
