/*
 * Runs a Unity profile panel whose data lives mostly in PlayerPrefs. Awake seeds the starting
 * equipment and, on a first run, sets default economy values and then loads the first stage scene.
 * Start derives stat bonuses, shows the totals and mirrors them into Growth and Living keys. The
 * public Plus and Minus methods change gold, dia, stars or activity, refresh the counters and
 * spawn a coloured floating number from Text_Prefab under the matching anchor. Activity refills by
 * one every 600 seconds from a packed timestamp in Time_Spend_Flag. FlagCheck_Time credits
 * intervals missed while away, and Activity_Time_Check starts a one-second Time_OnLine countdown
 * that stops once the maximum is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class Profile_Panel : MonoBehaviour {

	//PlayerProfile

	public Text AtkPower_Text;
	public Text AtkSpeed_Text;
	public Text Shield_Text;
	public Text Repair_Text;
	public Text Fitness_Text;
	public Text Defense_Text;
	public Text MoveSpeed_Text;
	public Text Weight_Text;

	public Text Gold_Text;
	public Text Dia_Text;
	public Text Activity_Text;
	/// <summary>
	/// Shows the cash activity count with a leading "+", apart from the base count in
	/// Activity_Text.
	/// </summary>
	public Text Activity_CashText;
	/// <summary>
	/// Holds either "Max" or the MM:SS refill countdown that Time_OnLine rewrites every second.
	/// </summary>
	public Text Activity_Time_Text;

	public Image Player_Icon;
	/// <summary>
	/// Indexed by the armor number minus one, so element 0 belongs to armor "No_1".
	/// </summary>
	public Sprite[] Player_Sprite;

	public Text Entire_Star_Text;

	/// <summary>
	/// Anchors for the floating numbers: each clone is parented to one of these and placed at its
	/// local origin.
	/// </summary>
	public GameObject Gold_Point;
	public GameObject Dia_Point;
	public GameObject Activity_Point;
	public GameObject Cash_Activity_Point;
	public GameObject Star_Point;
	/// <summary>
	/// Recoloured and retexted right before each Instantiate, so every clone carries the values set
	/// just before it is copied.
	/// </summary>
	public GameObject Text_Prefab;

	public GameObject Profile_Detailbox;
	/// <summary>
	/// True means the detail box is hidden and the next Profile_Stat_Onoff call opens it.
	/// </summary>
	public bool Profile_DetailBool;


	/// <summary>
	/// Seconds left until the next activity refill; Activity_Time_Check sets it and Time_OnLine
	/// counts it down.
	/// </summary>
	private int Flag_CoolTime_10;
	/// <summary>
	/// Minutes and seconds split from Flag_CoolTime_10 for display only.
	/// </summary>
	private int Refill_Time_MM;
	private int Refill_Time_SS;

	public AudioClip Entire_Button_Sound;

	public AudioClip Gold_Sound;
	public AudioClip Dia_Sound;
	public AudioClip Star_Sound;
	public AudioClip Flag_Sound;


	/// <summary>
	/// Seeding happens in Awake so that every key Start reads already exists.
	/// </summary>
	void Awake(){
		Init_Game ();
	}

	// Use this for initialization
	void Start ()
    {
		// Bonuses have to be stored before they are displayed; Character_Value_Memo ends by
		// calling Profile_Stat_Post.
		Character_Value_Memo ();

		Entire_Value_Post ();

		// The catch-up runs before the Max check below, so refills earned while the game was
		// closed count before the label is chosen.
		FlagCheck_Time ();

		// At or above the maximum the label reads Max; below it, the countdown resumes from the
		// stored flag time.
		if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") <= PlayerPrefs.GetInt ("KillBoss2_Activity")){
			Activity_Time_Text.text = "Max";
		}else if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
			Activity_Time_Check ();
		}

		Player_Icon_Change ();
	}

	/// <summary>
	/// Zeroing KillBoss2_Init and emptying the three content strings makes the next Init_Game
	/// reseed all three items and rerun the whole first-run block.
	/// </summary>
	void Temp_Init(){
		PlayerPrefs.SetInt("KillBoss2_Init", 0);
		PlayerPrefs.SetString("content_Sword", string.Empty);
		PlayerPrefs.SetString("content_Shield", string.Empty);
		PlayerPrefs.SetString("content_Armor", string.Empty);
	}


	void Init_Game(){

		// Each equipment type is seeded on its own whenever its content string is empty, even
		// after the first run; the record has fields split by '-' and ends with ';'.
		if(PlayerPrefs.GetString("content_Sword") == string.Empty )
		{
			PlayerPrefs.SetString("KillBoss2_Sword_ItemName", "No_1");
			PlayerPrefs.SetString("content_Sword", "0" + "-" + "No_1" + "-" + "Sword" + "-" + "Common" + ";");
			// Eight slots with the seeded record occupying one, so seven are empty; Sword_Equip is
			// 0, the same number that begins the record.
			PlayerPrefs.SetInt("slots_Sword", 8);
			PlayerPrefs.SetInt("emptySlots_Sword", 8 - 1);
			PlayerPrefs.SetInt("Sword_Equip", 0);
			PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", 10);
			PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", 80);
		}

		if(PlayerPrefs.GetString("content_Shield") == string.Empty )
		{
			PlayerPrefs.SetString("KillBoss2_Shield_ItemName", "No_1");
			PlayerPrefs.SetString("content_Shield", "0" + "-" + "No_1" + "-" + "Shield" + "-" + "Common" + ";");
			PlayerPrefs.SetInt("slots_Shield", 8);
			PlayerPrefs.SetInt("emptySlots_Shield", 8 - 1);
			PlayerPrefs.SetInt("Shield_Equip", 0);
			PlayerPrefs.SetInt("KillBoss2_Shield_Shield", 50);
			PlayerPrefs.SetInt("KillBoss2_Shield_Repair", 1);
		}

		if(PlayerPrefs.GetString("content_Armor") == string.Empty )
		{
			PlayerPrefs.SetString("KillBoss2_Armor_ItemName", "No_1");
			PlayerPrefs.SetString("content_Armor", "0" + "-" + "No_1" + "-" + "Armor" + "-" + "Common" + ";");
			PlayerPrefs.SetInt("slots_Armor", 8);
			PlayerPrefs.SetInt("emptySlots_Armor", 8 - 1);
			PlayerPrefs.SetInt("Armor_Equip", 0);
			PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", 200);
			PlayerPrefs.SetInt("KillBoss2_Armor_Defense", 5);
		}


		// First-run block; KillBoss2_Init is set to 1 at its end, so it runs once until the key is
		// cleared.
		if(PlayerPrefs.GetInt("KillBoss2_Init") == 0)
		{
			PlayerPrefs.SetFloat("Main_Coordinate_X", 5120);  				//초기 스테이지 화면 이동 위치

			PlayerPrefs.SetInt("KillBoss2_UnityAds", 0);		//유니티 애드 설정 - 테스트 모드에서 초기화 기능

			//Star
			PlayerPrefs.SetInt("KillBoss2_TotalStar", 0);		//총 별 초기화 - 테스트 모드에서 초기화 기능
			PlayerPrefs.SetInt("KillBoss2_RemainStar", 0);		//남은 별 초기화 - 테스트 모드에서 초기화 기능

			//Gold
			PlayerPrefs.SetInt("KillBoss2_Gold", 0); 		//초기 골드는 0
			PlayerPrefs.SetInt("KillBoss2_Dia", 0); 		//초기 다이아는 0

			//Luch
			PlayerPrefs.SetString("KillBoss2_LuchEvent_1", string.Empty);


			//기본 통행권
			PlayerPrefs.SetInt("KillBoss2_Activity_Max", 10);
			PlayerPrefs.SetInt("KillBoss2_Activity", 10);

			//광고 후원 통행권
			PlayerPrefs.SetInt("KillBoss2_Activity_Cash", 0);


			// Packs month and day: 7 March gives 3*100 + 7 = 307.
			PlayerPrefs.SetInt("Daily_OffLine", int.Parse(System.DateTime.Now.ToString("MM")) * 100 + int.Parse(System.DateTime.Now.ToString("dd")));
			// Packs HHmmss plus 100000, so 08:30:45 gives 183045; the offset keeps the value six
			// digits wide even at 00:00:00.
			PlayerPrefs.SetInt("ResetItem_Time",100000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));
			// Packs 10000000 + dd*1000000 + HHmmss, so day 15 at 08:30:45 gives 25083045. Because
			// dd is at least 1, the value always has eight digits, and the digits at offsets 2, 4
			// and 6 are the hour, minute and second that the timer methods read with fixed
			// Substring offsets.
			PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(System.DateTime.Now.ToString("dd")) * 1000000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));




			PlayerPrefs.SetInt("KillBoss2_Potion_Number", 0);

			PlayerPrefs.SetInt("KillBoss2_ClearStage", 0);		//초반 시작은 스테이지0 넘버 1

			PlayerPrefs.SetInt("KillBoss2_Sword_Weight", 3);		//무게정보 - 무기
			PlayerPrefs.SetInt("KillBoss2_Shield_Weight", 3);		//무게정보 - 방패
			PlayerPrefs.SetInt("KillBoss2_Armor_Weight", 5); 	//무게정보 - 갑옷
			// The starting load is 3 + 3 + 5 = 11.
			PlayerPrefs.SetInt("KillBoss2_Current_Weight", PlayerPrefs.GetInt("KillBoss2_Sword_Weight") + 
			                   PlayerPrefs.GetInt("KillBoss2_Shield_Weight") + 
			                   PlayerPrefs.GetInt("KillBoss2_Armor_Weight"));

			//Option
			PlayerPrefs.SetInt("Light weight Value", 13);
			PlayerPrefs.SetInt("Catalyst Value", 30);


			PlayerPrefs.SetInt("KillBoss2_Init", 1);

			Profile_Stat_Post ();	//캐릭터 초기 스텟 적용. 특이하게 월드성장 값을 초기에 다이렉트로 세팅해줬으니 적용 함수만 호출시켜주면 끝

			// After first-run setup, control leaves at once for the first stage scene.
			Application.LoadLevel("KillBoss2_Play_Stage0");
		}
	}


	//캐릭터 능력치 저장 후 출력
	void Character_Value_Memo(){
		// The attack bonus is Reinforcement Value plus 1.01% of the sword's base attack per Custom
		// made point, truncated: a base of 10 with Custom made 50 gives 10*0.505 = 5.05, which
		// becomes 5.
		PlayerPrefs.SetInt("KillBoss2_Value_AtkPower", PlayerPrefs.GetInt ("Reinforcement Value") + 
		                   (int)(PlayerPrefs.GetInt ("KillBoss2_Sword_AtkPower") * (PlayerPrefs.GetInt ("Custom made Value") * 0.0101f)));
		PlayerPrefs.SetInt("KillBoss2_Value_AtkSpeed", PlayerPrefs.GetInt ("Fusillade Value"));
		PlayerPrefs.SetInt("KillBoss2_Value_Shield", PlayerPrefs.GetInt ("Iron jail Value"));
		PlayerPrefs.SetInt("KillBoss2_Value_Repair", PlayerPrefs.GetInt ("Repair Value"));
		// Same pattern for the armor: Fitness 200 with Active 10 gives 200*0.101 = 20.2, which
		// becomes 20.
		PlayerPrefs.SetInt("KillBoss2_Value_Fitness", PlayerPrefs.GetInt ("Stamina Value") + 
		                   (int)(PlayerPrefs.GetInt ("KillBoss2_Armor_Fitness") * (PlayerPrefs.GetInt ("Active Value") * 0.0101f)));
		PlayerPrefs.SetInt("KillBoss2_Value_Defense", PlayerPrefs.GetInt ("Solidity Value"));
		// Weight capacity: Light weight Value (13 after the first run) plus Muscular strength
		// Value.
		PlayerPrefs.SetInt("KillBoss2_Value_Weight", PlayerPrefs.GetInt ("Light weight Value") + PlayerPrefs.GetInt ("Muscular strength Value"));

		Profile_Stat_Post ();
	}

	/// <summary>
	/// Each stat is shown as the equipment base plus the bonus stored by Character_Value_Memo;
	/// every total except attack speed is also written to a KillBoss2_Growth_N key.
	/// </summary>
	public void Profile_Stat_Post(){

		int Temp_Value_1 = 0;
		int Temp_Value_2 = 0;

		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Sword_AtkPower");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_AtkPower");

		AtkPower_Text.text = (Temp_Value_1 + Temp_Value_2).ToString();														

		PlayerPrefs.SetInt("KillBoss2_Growth_1", Temp_Value_1 + Temp_Value_2);



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Sword_AtkSpeed");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_AtkSpeed");

		// The bonus cuts the sword's value by that percent before it divides 2000: 80 with a bonus
		// of 0 shows 25, and with a bonus of 20 it shows 2000/64 = 31.25, which becomes 31.
		AtkSpeed_Text.text = ((int)(2000 / (Temp_Value_1 * (1 - Temp_Value_2 * 0.01f)))).ToString();							



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Shield_Shield");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_Shield");

		Shield_Text.text = (Temp_Value_1 + Temp_Value_2).ToString();															

		PlayerPrefs.SetInt("KillBoss2_Growth_4", Temp_Value_1 + Temp_Value_2);



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Shield_Repair");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_Repair");

		Repair_Text.text = (Temp_Value_1 + Temp_Value_2).ToString();	

		PlayerPrefs.SetInt("KillBoss2_Growth_5", Temp_Value_1 + Temp_Value_2);



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Armor_Fitness");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_Fitness");

		Fitness_Text.text = (Temp_Value_1 + Temp_Value_2).ToString();													

		PlayerPrefs.SetInt("KillBoss2_Growth_3", Temp_Value_1 + Temp_Value_2);



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Armor_Defense");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_Defense");

		Defense_Text.text = (Temp_Value_1 + Temp_Value_2).ToString();													

		PlayerPrefs.SetInt("KillBoss2_Growth_2", Temp_Value_1 + Temp_Value_2);



		Temp_Value_1 = PlayerPrefs.GetInt("KillBoss2_Current_Weight");
		Temp_Value_2 = PlayerPrefs.GetInt("KillBoss2_Value_Weight");

		// Growth_6 stores the capacity, not the current load.
		PlayerPrefs.SetInt("KillBoss2_Growth_6", Temp_Value_2);


		// Movement is 160, plus 0.3 per point of spare capacity, plus Double pace Value. The int
		// cast truncates toward zero: capacity 13 with load 11 gives 0.6, so 160; capacity 0 with
		// load 11 gives -3.3, so 157.
		PlayerPrefs.SetInt("KillBoss2_Value_Movement", 160 + (int)((PlayerPrefs.GetInt("KillBoss2_Value_Weight") - PlayerPrefs.GetInt("KillBoss2_Current_Weight")) * 0.3f) + 
		                   PlayerPrefs.GetInt("Double pace Value"));

		MoveSpeed_Text.text = PlayerPrefs.GetInt("KillBoss2_Value_Movement").ToString();										
		// Shown as load/capacity, for example "11/13".
		Weight_Text.text = Temp_Value_1.ToString() + "/" + Temp_Value_2.ToString();
	}

	/// <summary>
	/// Refreshes the currency labels and mirrors gold, dia and total stars into Living_5, Living_6
	/// and Growth_10; every currency change calls it after writing its key.
	/// </summary>
	public void Entire_Value_Post(){

		int Temp_Gold;
		int Temp_Dia;
		int Temp_Star;
		int Temp_BaseActivity;
		int Temp_CashActivity;

		Temp_Gold = PlayerPrefs.GetInt ("KillBoss2_Gold");
		Gold_Text.text = Temp_Gold.ToString();
		PlayerPrefs.SetInt ("KillBoss2_Living_5", Temp_Gold);


		Temp_Dia = PlayerPrefs.GetInt ("KillBoss2_Dia");
		Dia_Text.text = Temp_Dia.ToString();
		PlayerPrefs.SetInt ("KillBoss2_Living_6", Temp_Dia);


		Temp_Star = PlayerPrefs.GetInt ("KillBoss2_TotalStar");
		Entire_Star_Text.text = Temp_Star.ToString() + " Star";
		PlayerPrefs.SetInt ("KillBoss2_Growth_10", Temp_Star);


		Temp_BaseActivity = PlayerPrefs.GetInt ("KillBoss2_Activity");
		Temp_CashActivity = PlayerPrefs.GetInt ("KillBoss2_Activity_Cash");
		Activity_Text.text = Temp_BaseActivity.ToString();
		// Cash activity is displayed but not mirrored into another key.
		Activity_CashText.text = "+" + Temp_CashActivity.ToString();
	}

	public void Profile_Stat_Onoff(){

		// The click sound plays on both opening and closing.
		GetComponent<AudioSource>().PlayOneShot(Entire_Button_Sound);

		if (Profile_DetailBool == true) {
			Profile_Detailbox.SetActive (true);
			Profile_DetailBool = false;
		}

		else if (Profile_DetailBool == false) {
			Profile_Detailbox.SetActive (false);
			Profile_DetailBool = true;
		}
	}



	/// <summary>
	/// Reads straight from PlayerPrefs; nothing is cached on this component.
	/// </summary>
	public int Entire_Gold_Return(){
		return PlayerPrefs.GetInt ("KillBoss2_Gold");
	}

	/// <summary>
	/// Gains follow one sequence: play the sound, add, refresh the labels, then spawn a green "+N"
	/// under the anchor. The other Plus and Minus methods repeat it with their own key, sound and
	/// anchor.
	/// </summary>
	public void Entire_Gold_Plus(int Plus_Gold)
	{
		GetComponent<AudioSource>().PlayOneShot(Gold_Sound);

		PlayerPrefs.SetInt("KillBoss2_Gold", PlayerPrefs.GetInt("KillBoss2_Gold") + Plus_Gold);
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(153f, 203f, 69f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27f, 58f, 9f, 255f);
		Text_Prefab.GetComponent<Text>().text = "+" + Plus_Gold.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		// SetParent keeps the world position by default, so the local position and scale are reset
		// afterwards to land the clone at the anchor's origin at unit scale.
		Temp_Instance.GetComponent<RectTransform>().SetParent (Gold_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public void Entire_Gold_Minus(int Minus_Gold)
	{
		GetComponent<AudioSource>().PlayOneShot(Gold_Sound);

		// The subtraction is unconditional, so stored gold goes below zero when Minus_Gold exceeds
		// the balance.
		PlayerPrefs.SetInt("KillBoss2_Gold", PlayerPrefs.GetInt("KillBoss2_Gold") - Minus_Gold);
		Entire_Value_Post ();
		// Losses use red text with a dark red outline; gains use green with a dark green outline.
		Text_Prefab.GetComponent<Text>().color = hexColor(200f, 53f, 53f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45f,  6f,  6f, 255f);
		Text_Prefab.GetComponent<Text>().text = "-" + Minus_Gold.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Gold_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public int Entire_Dia_Return(){
		return PlayerPrefs.GetInt ("KillBoss2_Dia");
	}

	public void Entire_Dia_Plus(int Plus_Dia)
	{
		GetComponent<AudioSource>().PlayOneShot(Dia_Sound);

		PlayerPrefs.SetInt("KillBoss2_Dia", PlayerPrefs.GetInt("KillBoss2_Dia") + Plus_Dia);
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(153f, 203f, 69f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27f, 58f, 9f, 255f);
		Text_Prefab.GetComponent<Text>().text = "+" + Plus_Dia.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Dia_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public void Entire_Dia_Minus(int Minus_Dia)
	{
		GetComponent<AudioSource>().PlayOneShot(Dia_Sound);

		PlayerPrefs.SetInt("KillBoss2_Dia", PlayerPrefs.GetInt("KillBoss2_Dia") - Minus_Dia);
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(200f, 53f, 53f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45f, 6f, 6f, 255f);
		Text_Prefab.GetComponent<Text>().text = "-" + Minus_Dia.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Dia_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public int Entire_Star_Return(){
		return PlayerPrefs.GetInt ("KillBoss2_TotalStar");
	}

	public int Remain_Star_Return(){
		return PlayerPrefs.GetInt ("KillBoss2_RemainStar");
	}

	public void Entire_Star_Plus(int Plus_Star)
	{
		GetComponent<AudioSource>().PlayOneShot(Star_Sound);

		// Earned stars raise both the lifetime total and the spendable remainder by the same
		// amount.
		PlayerPrefs.SetInt("KillBoss2_TotalStar", PlayerPrefs.GetInt("KillBoss2_TotalStar") + Plus_Star);
		PlayerPrefs.SetInt("KillBoss2_RemainStar", PlayerPrefs.GetInt("KillBoss2_RemainStar") + Plus_Star);
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(153f, 203f, 69f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27f, 58f, 9f, 255f);
		Text_Prefab.GetComponent<Text>().text = "+" + Plus_Star.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Star_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// The same double increment without a sound, a floating number or a label refresh.
	/// </summary>
	public void Cacul_EntireStar_Plus(int Temp_Star){
		PlayerPrefs.SetInt("KillBoss2_TotalStar", PlayerPrefs.GetInt("KillBoss2_TotalStar") + Temp_Star);
		PlayerPrefs.SetInt("KillBoss2_RemainStar", PlayerPrefs.GetInt("KillBoss2_RemainStar") + Temp_Star);
	}

	public void Cacul_RemainStar_Return(int Temp_Star){
		// Only the remaining stars change, so a negative Temp_Star spends stars while the total
		// stays as it is.
		PlayerPrefs.SetInt("KillBoss2_RemainStar", PlayerPrefs.GetInt("KillBoss2_RemainStar") + Temp_Star);
	}					 

	public int Apply_CharacterType_Return(string Temp_Type){
		// The key is "ChaType" followed by Temp_Type; an unset key reads as 0.
		return PlayerPrefs.GetInt ("ChaType" + Temp_Type);
	}											

	public void Cacul_CharacterType_Return(string Temp_Type, int Temp_Star){
		// Adds Temp_Star to the counter for that type.
		PlayerPrefs.SetInt("ChaType" + Temp_Type, PlayerPrefs.GetInt("ChaType" + Temp_Type) + Temp_Star);
		Apply_CharacterType_Return (Temp_Type);
	}




	public void Entire_BaseActivity_Minus()
	{
		GetComponent<AudioSource>().PlayOneShot(Flag_Sound);

		// Spends exactly one base activity with no floor check.
		PlayerPrefs.SetInt("KillBoss2_Activity", PlayerPrefs.GetInt("KillBoss2_Activity") - 1);
		if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") == PlayerPrefs.GetInt ("KillBoss2_Activity") + 1){	// spent from the maximum: the refill clock starts
			PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(System.DateTime.Now.ToString("dd")) * 1000000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));
			Activity_Time_Check ();
		}
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(200f, 53f, 53f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45f, 6f, 6f, 255f);
		Text_Prefab.GetComponent<Text>().text = "-1";
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Activity_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}


	public void Entire_CashActivity_Minus()
	{
		GetComponent<AudioSource>().PlayOneShot(Flag_Sound);

		// Cash activity has no refill clock, so spending it only decrements and refreshes.
		PlayerPrefs.SetInt("KillBoss2_Activity_Cash", PlayerPrefs.GetInt("KillBoss2_Activity_Cash") - 1);
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(200f, 53f, 53f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45f, 6f, 6f, 255f);
		Text_Prefab.GetComponent<Text>().text = "-1";
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Cash_Activity_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public void Entire_Activity_Plus(int Plus_Activity)
	{
		GetComponent<AudioSource>().PlayOneShot(Flag_Sound);

		// Adds without clamping, so the count can pass the maximum; reaching it stops the
		// countdown.
		PlayerPrefs.SetInt("KillBoss2_Activity", PlayerPrefs.GetInt("KillBoss2_Activity") + Plus_Activity);
		if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") <= PlayerPrefs.GetInt ("KillBoss2_Activity")){
			CancelInvoke ("Time_OnLine");
			Activity_Time_Text.text = "Max";
		}
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(153f, 203f, 69f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(27f, 58f, 9f, 255f);
		Text_Prefab.GetComponent<Text>().text = "+" + Plus_Activity.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Activity_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}

	public void Entire_Activity_Minus(int Minus_Activity)
	{
		// Unlike the other spenders, this plays no sound.
		PlayerPrefs.SetInt("KillBoss2_Activity", PlayerPrefs.GetInt("KillBoss2_Activity") - Minus_Activity);
		// The clock starts only when the spend crosses from at or above the maximum to below it.
		// With a maximum of 10, going from 10 to 7 starts it, because 7 < 10 and 10 <= 10. Going
		// from 8 to 5 fails 10 <= 8, so an already running countdown is left as it is.
		if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity") && PlayerPrefs.GetInt("KillBoss2_Activity_Max") <= PlayerPrefs.GetInt ("KillBoss2_Activity") + Minus_Activity){
			PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(System.DateTime.Now.ToString("dd")) * 1000000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));
			Activity_Time_Check ();
		}
		Entire_Value_Post ();
		Text_Prefab.GetComponent<Text>().color = hexColor(200f, 53f, 53f, 255f);
		Text_Prefab.GetComponent<Outline>().effectColor = hexColor(45f, 6f, 6f, 255f);
		Text_Prefab.GetComponent<Text>().text = "-" + Minus_Activity.ToString ();
		GameObject Temp_Instance = (GameObject) Instantiate(Text_Prefab);
		Temp_Instance.GetComponent<RectTransform>().SetParent (Activity_Point.transform);
		Temp_Instance.GetComponent<RectTransform>().localPosition = new Vector3 (0, 0, 0);
		Temp_Instance.GetComponent<RectTransform>().localScale = new Vector3 (1, 1, 1);
	}



	//플레이어 아이콘 변경
	void Player_Icon_Change(){
		// The armor name has the form "No_N", and Substring(3) reads the digits after the prefix:
		// "No_1" gives sprite index 0, "No_12" gives index 11.
		int Temp_ArmorNumber = int.Parse (PlayerPrefs.GetString ("KillBoss2_Armor_ItemName").Substring(3));
		
		Player_Icon.sprite = Player_Sprite [Temp_ArmorNumber-1];
	}


	void FlagCheck_Time(){
		int FlagTime_Flag_Getvalue = PlayerPrefs.GetInt ("Time_Spend_Flag");

		// A stamped flag always has eight digits; an unset value (0) or any shorter value is
		// replaced with the current time so the fixed substrings below can be read.
		if(FlagTime_Flag_Getvalue.ToString().Length < 7){
			PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(System.DateTime.Now.ToString("dd")) * 1000000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));
			FlagTime_Flag_Getvalue = PlayerPrefs.GetInt ("Time_Spend_Flag");
		}

		int Temp_StartTime_HH = int.Parse (System.DateTime.Now.ToString ("HH"));
		// Offsets 0–1 hold 10+day, so these substrings read the flag's hour, minute and second
		// into the dd, HH and mm variables. Flag_CoolTime_1 is then the seconds since the flag
		// within one day: for flag 25083045 and now 08:55:45, 32145 - 30645 = 1500.
		int Temp_FlagTime_dd = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (2, 2));
		int Temp_StartTime_mm = int.Parse (System.DateTime.Now.ToString ("mm"));
		int Temp_FlagTime_HH = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (4, 2));
		int Temp_StartTime_ss = int.Parse (System.DateTime.Now.ToString ("ss"));
		int Temp_FlagTime_mm = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (6, 2));


		// The day is not part of this difference, so after midnight it goes negative, cnt_600 is
		// not positive, and no interval is credited here.
		int Flag_CoolTime_1 = ((Temp_StartTime_HH * 3600) + (Temp_StartTime_mm * 60) + (Temp_StartTime_ss)) - ((Temp_FlagTime_dd * 3600) + (Temp_FlagTime_HH * 60) + (Temp_FlagTime_mm));

		if(PlayerPrefs.GetInt ("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
			// 1500 seconds gives 2 refills with a remainder of 300.
			int cnt_600 = Flag_CoolTime_1 / 600;

			if (cnt_600 > 0) {
				PlayerPrefs.SetInt ("KillBoss2_Activity", PlayerPrefs.GetInt ("KillBoss2_Activity") + cnt_600);
				System.DateTime Temp_Flag_Time = System.DateTime.Now.AddSeconds (-(Flag_CoolTime_1 % 600));	// the part of an interval left over counts towards the next flag
				PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(Temp_Flag_Time.ToString("dd")) * 1000000 + int.Parse(Temp_Flag_Time.ToString("HH")) * 10000 + int.Parse(Temp_Flag_Time.ToString("mm")) * 100 + int.Parse(Temp_Flag_Time.ToString("ss")));
			}

			if(PlayerPrefs.GetInt ("KillBoss2_Activity") >= PlayerPrefs.GetInt ("KillBoss2_Activity_Max")){
				// Clamps the catch-up so it never passes the maximum.
				PlayerPrefs.SetInt ("KillBoss2_Activity", PlayerPrefs.GetInt ("KillBoss2_Activity_Max"));
			}

			// Since_Flag + 10000000 equals the packed current time minus the packed flag. On the
			// same day it is at most 235959, so neither check below fires. A later day gives at
			// least 1000000 - 235959 = 764041, and an earlier day number, as across a month
			// change, gives a negative value. Either way the count fills to the maximum.
			int Since_Flag = int.Parse (System.DateTime.Now.ToString ("dd")) * 1000000 + int.Parse (System.DateTime.Now.ToString ("HH")) * 10000 + int.Parse (System.DateTime.Now.ToString ("mm")) * 100 + int.Parse (System.DateTime.Now.ToString ("ss")) - FlagTime_Flag_Getvalue;

			if(Since_Flag + 10000000 >= 240000 && PlayerPrefs.GetInt ("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
				PlayerPrefs.SetInt ("KillBoss2_Activity", PlayerPrefs.GetInt ("KillBoss2_Activity_Max"));
			}

			if(Since_Flag + 10000000 < 0 && PlayerPrefs.GetInt ("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
				PlayerPrefs.SetInt ("KillBoss2_Activity", PlayerPrefs.GetInt ("KillBoss2_Activity_Max"));
			}


			// The labels refresh only when the count was below the maximum on entry.
			Entire_Value_Post ();
		}
	}

	void Activity_Time_Check(){

		int FlagTime_Flag_Getvalue = PlayerPrefs.GetInt ("Time_Spend_Flag");
		
		int Temp_StartTime_HH = int.Parse (System.DateTime.Now.ToString ("HH"));
		int Temp_FlagTime_dd = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (2, 2));
		int Temp_StartTime_mm = int.Parse (System.DateTime.Now.ToString ("mm"));
		int Temp_FlagTime_HH = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (4, 2));
		int Temp_StartTime_ss = int.Parse (System.DateTime.Now.ToString ("ss"));
		int Temp_FlagTime_mm = int.Parse (FlagTime_Flag_Getvalue.ToString ().Substring (6, 2));
		
		int Flag_CoolTime_1 = ((Temp_StartTime_HH * 3600) + (Temp_StartTime_mm * 60) + (Temp_StartTime_ss)) - ((Temp_FlagTime_dd * 3600) + (Temp_FlagTime_HH * 60) + (Temp_FlagTime_mm));
		
		
		// Because 3600 is a multiple of 600, the two remainders equal Flag_CoolTime_1 % 600 for a
		// non-negative difference, so 130 seconds elapsed leaves 470. A negative difference leaves
		// a remainder from -599 to 0, so the countdown runs from 600 to 1199: -130 gives 730.
		int Temp_1 = Flag_CoolTime_1 % 3600;
		int Temp_2 = Temp_1 % 600;
		
		
		Flag_CoolTime_10 = 600 - Temp_2; //10분쿨
		
		
		// The first tick fires at once, then one follows every second.
		InvokeRepeating ("Time_OnLine", 0, 1f);
	}

	void Time_OnLine()
	{
		// The split happens before the decrement: 600 shows "10:00", and 1 shows "00:01" and then
		// reaches zero, so "00:00" is never written.
		Refill_Time_MM = Flag_CoolTime_10 / 60;
		Refill_Time_SS = Flag_CoolTime_10 % 60;

		Flag_CoolTime_10 -= 1;

		Activity_Time_Text.text = Refill_Time_MM.ToString("00") + ":" + Refill_Time_SS.ToString("00");

		if (Flag_CoolTime_10 == 0){	// 쿨타임이 0이 되면
			// Plays the sound and spawns the floating "+1"; if the maximum is reached, it also
			// cancels the countdown and shows Max.
			Entire_Activity_Plus(1);

			if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
				// While still below the maximum, a new interval is stamped from now; CancelInvoke
				// runs before the restart so that only one repeating call stays active.
				PlayerPrefs.SetInt("Time_Spend_Flag",10000000 + int.Parse(System.DateTime.Now.ToString("dd")) * 1000000 + int.Parse(System.DateTime.Now.ToString("HH")) * 10000 + int.Parse(System.DateTime.Now.ToString("mm")) * 100 + int.Parse(System.DateTime.Now.ToString("ss")));
				CancelInvoke ("Time_OnLine");
				Activity_Time_Check ();
			}

			if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") <= PlayerPrefs.GetInt ("KillBoss2_Activity")){
				CancelInvoke ("Time_OnLine");
				Activity_Time_Text.text = "Max";
			}

		}
	}




	void OnApplicationQuit()
	{
		// Stores month and day on quit in the same MMdd form as the first run, for example 307.
		PlayerPrefs.SetInt("Daily_OffLine", int.Parse(System.DateTime.Now.ToString("MM")) * 100 + int.Parse(System.DateTime.Now.ToString("dd")));
	}

	void OnApplicationFocus(bool Temp_Bool){
		if (Temp_Bool == true) {
			// On regaining focus the running countdown stops, the time away is credited, and then
			// the label or countdown is chosen the same way as in Start.
			CancelInvoke ("Time_OnLine");
			FlagCheck_Time ();
			if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") <= PlayerPrefs.GetInt ("KillBoss2_Activity")){
				Activity_Time_Text.text = "Max";
			}else if(PlayerPrefs.GetInt("KillBoss2_Activity_Max") > PlayerPrefs.GetInt ("KillBoss2_Activity")){
				Activity_Time_Check ();
			}
		}
	}


	/// <summary>
	/// Maps 0–255 channels to 0–1, so 153 becomes 0.6; the returned Vector4 converts implicitly to
	/// Color where it is assigned.
	/// </summary>
	Vector4 hexColor(float r, float g, float b, float a) {
		return new Vector4(r/255, g/255, b/255, a/255);
	}
}
