using UnityEngine;
using UnityEngine.UI;
using System.Collections;
/// <summary>
/// 스테이지창 스테이지 정보창 매니저
/// </summary>
public class Main_StageDetail_Manager : MonoBehaviour {

	[HideInInspector]
	public string Stage_LoadLevel;	//플레이할 스테이지 LoadLevel 저장
	
	public UnityEngine.UI.Text Stage_Name_Text;	//스테이지이름
	public UnityEngine.UI.Image Stage_BackGround;	//스테이지배경
	public UnityEngine.UI.Image Boss_Image;	//보스이미지
	public UnityEngine.UI.Text Boss_Name_Text;	//보스이름
	public UnityEngine.UI.Text Boss_Health_Text;	//보스체력
	public UnityEngine.UI.Text Boss_Defense_Text;	//보스방어력
	[HideInInspector]
	public int Boss_Defsense_Int; //보스방어력	
	public UnityEngine.UI.Image Easy_Star;	//쉬움 별
	public UnityEngine.UI.Image Normal_Star;	//보통 별
	public UnityEngine.UI.Image Hard_Star;	//어려움 별

	public GameObject Normal_Button;	//보통난이도 해금시 표시되는 버튼(최초플레이)
	public GameObject Normal_Lock;	//보통난이도 잠금시 표시
	public GameObject Hard_Button;	//어려움난이도 해금시 표시되는 버튼(최초플레이)
	public GameObject Hard_Lock;	//어려움난이도 잠금시 표시

	public UnityEngine.UI.Image[] Easy_Image = new Image[1];  //쉬움난이도선택시 근처 이미지
	public UnityEngine.UI.Image[] Normal_Image = new Image[2];	//보통난이도선택시 근처 이미지
	public UnityEngine.UI.Image[] Hard_Image = new Image[3];	//어려움난이도선택시 근처 이미지

	//0 = 선택한 쉬움, 보통, 어려움 1 = 선택X 쉬움, 보통, 어려움	
	public Sprite[] Stage_Level_Sprite_On = new Sprite[3];	//선택한 난이도
	public Sprite[] Stage_Level_Sprite_Off = new Sprite[3];  //선택X난이도

	public UnityEngine.UI.Image[] Stage_Reward_Item = new Image[3];	//보상아이템 이미지
	
	public UnityEngine.UI.Text Reward_Text;	//보상 텍스트
	public Profile_Panel Profile_Panel;	//플레이어 정보관련 스크립트
	
	public UnityEngine.UI.Button PlayStart_Button;	//플레이시작 버튼
	public UnityEngine.UI.Button PlayBack_Button;	//플레이뒤로 버튼

	public Main_UnityAds Main_UnityAds; //광고소진 스크립트
	
	public GameObject Main_Scroll_Coordinate;	//스테이지 리스트 좌표
	public GameObject Popup_Obj;	//팝업 메인
	public GameObject Notice_Popup;	//팝업호출불가 확인 팝업
	public UnityEngine.UI.Text Notice_Text;	//팝업 내용
	
	public GameObject Door_Obj;	
	public Animator Door_Ani;
	public UnityEngine.UI.Text Loading_Text;		

	public AudioClip Entire_Button_Sound;
	public AudioClip Play_StartButton_Sound;
	public AudioClip Door_Open_Sound;
	public AudioClip Door_Close_Sound;

	void Start() {

		Stage_Name_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		Boss_Name_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Reward_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Reward_Text.text = Json_Translation_Script.Translation_Main_Etc(5);
		
	}

	/// <summary>
	/// 스테이지 정보창 비활성화 메소드
	/// </summary>
	public void Main_StageDetail_Off() {
		audio.PlayOneShot(Entire_Button_Sound);
		gameObject.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// 선택한 스테이지에 들어갈때 활성,미활성 상관없이 작동하는 메소드
	/// </summary>
	public void Move_Play_Stage() {
		audio.PlayOneShot(Play_StartButton_Sound);		//게임시작 효과음
		// Checks run in this order and only the first failing one shows a popup. A value of 0 in
		// any of the three empty-slot keys, which is also the result for an unset key, blocks
		// play. The start sound plays even when play is blocked.
		if (PlayerPrefs.GetInt("emptySlots_Sword") == 0 || PlayerPrefs.GetInt("emptySlots_Shield") == 0 || PlayerPrefs.GetInt("emptySlots_Armor") == 0 ) {
			Popup_Play_Unable("Inven");
		} else if (PlayerPrefs.GetInt("KillBoss2_Activity") <= 0 && PlayerPrefs.GetInt("KillBoss2_Activity_Cash") <= 0) {
			Popup_Play_Unable("Activity");
		} else if (PlayerPrefs.GetInt("KillBoss2_Value_Weight") < PlayerPrefs.GetInt("KillBoss2_Current_Weight")) {
			Popup_Play_Unable("Weight");	
		} else {
			// Both buttons are disabled so a second press cannot spend activity twice or start a
			// second door coroutine.
			PlayStart_Button.enabled = false; //뒤로, 시작버튼 발생
			PlayBack_Button.enabled = false; //뒤로, 시작버튼 발생
			// Resetting to 0 makes the ad reward available again for the next stage detail view.
			PlayerPrefs.SetInt("KillBoss2_UnityAds", 0);
			PlayerPrefs.SetInt("KillBoss2_Fight_1", PlayerPrefs.GetInt("KillBoss2_Fight_1") + 1);	//퀘스트수행
			// The time is stamped only when activity is full before this play spends one. Example:
			// day 25 at 14:05:09 gives 10000000 + 25000000 + 140000 + 500 + 9 = 35140509.
			if (PlayerPrefs.GetInt("KillBoss2_Activity_Max") == PlayerPrefs.GetInt("KillBoss2_Activity")) {
				PlayerPrefs.SetInt("Time_Spend_Flag", 10000000 + int.Parse(System.DateTime.Now.ToString("dd"))*1000000 + int.Parse(System.DateTime.Now.ToString("HH"))*10000 + int.Parse(System.DateTime.Now.ToString("mm"))*100 + int.Parse(System.DateTime.Now.ToString("ss")));
			}
			// Base activity is always spent before cash activity.
			if (PlayerPrefs.GetInt("KillBoss2_Activity") > 0) {
				Profile_Panel.Entire_BaseActivity_Minus();	//기본활력, 활력-1
			} else if (PlayerPrefs.GetInt("KillBoss2_Activity_Cash") > 0){
				Profile_Panel.Entire_CashActivity_Minus();	//캐시활력,활력-1				
			}
			PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate.GetComponent<RectTransform>().localPosition.x);
			Door_Obj.SetActive(true);
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));		
			Loading_Text.text =  Main_Manager.Loading_Detail_String;
			StartCoroutine (Door_Move_Stage());
		}
	}
	
	/// <summary>
	/// The 2 s pause replaces the click sound used by the other scene moves, because the start
	/// sound already played. Stage_LoadLevel must be set beforehand by the stage slot.
	/// </summary>
	IEnumerator Door_Move_Stage() {
		yield return new WaitForSeconds(2f);
		Door_Ani.SetBool("Close_The_Door", true);	
		audio.PlayOneShot( Door_Close_Sound );
		yield return new WaitForSeconds(1.167f);		
		Application.LoadLevel(Stage_LoadLevel);
	}
	
	/// <summary>
	/// 팝업호출 불가 메소드
	/// </summary>
	/// <param name="Temp_String">인벤 스키마 자리,무게 체크하여 팝업에 띄우기</param>
	public void Popup_Play_Unable(string Temp_String) {
		Popup_Obj.SetActive(true);
		Notice_Popup.SetActive(true);
		Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
		// Any other string shows the popup with its previous text.
		if (Temp_String == "Inven") {
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(3);	//팝업  인벤
		} else if (Temp_String == "Activity") {
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(4);	//팝업  활력
		} else if (Temp_String == "Weight") {
			Notice_Text.text = Json_Translation_Script.Translation_Main_Etc(6);	//팝업  무게
		}
	}

	/// <summary>
	/// 스테이지 난이도 선택 메소드(쉬움)
	/// </summary>
	public void Stage_Level_Easy() {
		audio.PlayOneShot(Entire_Button_Sound);
		PlayManager.Stage_Level = "Easy";
		// Index 0 is easy, 1 is normal, 2 is hard. The three difficulties own one, two and three
		// images.
		Easy_Image[0].sprite = Stage_Level_Sprite_On[0];
		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_Off[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_Off[2];
		// Easy shows 40% of the boss defense, truncated toward zero. For example, 999 gives 399.6
		// and shows 399. N0 adds digit grouping for the current culture.
		Boss_Defense_Text.text = ((int)(Boss_Defsense_Int * 0.4f)).ToString("N0");
	}

	/// <summary>
	/// 스테이지 난이도 선택 메소드(보통)
	/// </summary>
	public void Stage_Level_Normal() {
		audio.PlayOneShot(Entire_Button_Sound);
		PlayManager.Stage_Level = "Normal";
		Easy_Image[0].sprite = Stage_Level_Sprite_Off[0];
		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_On[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_Off[2];
		// Normal shows 70%, so 1000 gives 700.
		Boss_Defense_Text.text = ((int)(Boss_Defsense_Int * 0.7f)).ToString("N0");
	}

	/// <summary>
	/// 스테이지 난이도 선택 메소드(어려움)
	/// </summary>
	public void Stage_Level_Hard() {
		audio.PlayOneShot(Entire_Button_Sound);
		PlayManager.Stage_Level = "Hard";
		Easy_Image[0].sprite = Stage_Level_Sprite_Off[0];
		Normal_Image[0].sprite = Normal_Image[1].sprite = Stage_Level_Sprite_Off[1];
		Hard_Image[0].sprite = Hard_Image[1].sprite = Hard_Image[2].sprite = Stage_Level_Sprite_On[2];
		// Hard shows the full defense value.
		Boss_Defense_Text.text = ((int)(Boss_Defsense_Int * 1f)).ToString("N0");
	}

	/// <summary>
	/// 스테이지 난이도 해금 확인 메소드(버튼 키고 끄는형식)
	/// </summary>
	/// <param name="Stage_Number">스테이지 번호</param>
	public void Stage_Clear_Level(int Stage_Number) {
		// An unset key reads 0, so normal stays locked until easy is cleared. Values other than 0
		// or 1 leave both objects unchanged.
		if(PlayerPrefs.GetInt(Stage_Number + "EasyClear") == 0) {
			Normal_Lock.SetActive(true);
			Normal_Button.SetActive(false);
		} else if(PlayerPrefs.GetInt(Stage_Number + "EasyClear") == 1) {
			Normal_Lock.SetActive(false);
			Normal_Button.SetActive(true);
		}
		if(PlayerPrefs.GetInt(Stage_Number + "NormalClear") == 0) {
			Hard_Lock.SetActive(true);
			Hard_Button.SetActive(false);
		} else if(PlayerPrefs.GetInt(Stage_Number + "NormalClear") == 1) {
			Hard_Lock.SetActive(false);
			Hard_Button.SetActive(true);
		}
	}

	public void UnityAds_Method() {
		Main_UnityAds.UnityAds_Ani_Check();
	}

}
