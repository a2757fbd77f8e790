/*
 * Shows one stage entry in the stage list and opens its detail panel. Start sets its stars and
 * icon from "EasyClear", "NormalClear" and "HardClear" PlayerPrefs keys prefixed with the stage
 * number. It makes the slot clickable and white only for stage 1 or when the previous stage's Easy
 * clear is 1, and greys it otherwise. A click fills the Main_StageDetail_Manager under Stage_Box
 * with this slot's data and preselects the hardest unlocked difficulty.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 스테이지 슬롯 메소드
/// </summary>
public class Main_StageSlot : MonoBehaviour {
	public GameObject Stage_Box;	//스테이지 정보창 박스
	public string Stage_LoadLevel;	//스테이지 로드레벨
	public int Stage_Number;	//스테이지 번호
	public Sprite Star_On;	//스타전체 이미지
	public Sprite Star_Off;	//스타무 이미지
	public Sprite Stage_BackGround_Sprite;	//스테이지 배경
	public Sprite Boss_Sprite;	//보스 이미지
	public string Boss_Health_String;	//보시 체력
	public int Boss_Defense_int;	//보스 방어력

	public AudioClip Entire_Button_Sound;

	/// <summary>
	/// Filled in Start from children of "Star_Box" in the order Easy, Normal, Hard.
	/// Stage_Detail_Button copies their sprites, so it relies on Start having run.
	/// </summary>
	private Image[] Star_Level = new Image[3]; //0 = 쉬움, 1 = 보통, 2 = 어려움
	public Sprite[] Stage_Icon = new Sprite[2]; //0 = 난이도 X, 1 = 난이도 Easy완료
	public Sprite[] Reward_Item_Sprite = new Sprite[3];	//보상아이템
	

	void Start() {
		Star_Level[0] = gameObject.transform.FindChild("Star_Box").gameObject.transform.FindChild("Easy_Star").gameObject.GetComponent<Image>();
		Star_Level[1] = gameObject.transform.FindChild("Star_Box").gameObject.transform.FindChild("Normal_Star").gameObject.GetComponent<Image>();
		Star_Level[2] = gameObject.transform.FindChild("Star_Box").gameObject.transform.FindChild("Hard_Star").gameObject.GetComponent<Image>();

		// Keys join the stage number and the difficulty, e.g. stage 3 reads "3EasyClear". A
		// missing key reads 0, and a value other than 0 or 1 leaves the star, icon and visibility
		// as they were.
		if(PlayerPrefs.GetInt(Stage_Number + "EasyClear") == 0) {
			Star_Level[0].sprite = Star_Off;
			gameObject.transform.GetComponent<Image>().sprite = Stage_Icon[0];
			Star_Level[0].enabled = Star_Level[1].enabled = Star_Level[2].enabled = false;
		} else if(PlayerPrefs.GetInt(Stage_Number + "EasyClear") == 1) {
			Star_Level[0].sprite = Star_On;
			gameObject.transform.GetComponent<Image>().sprite = Stage_Icon[1];
			Star_Level[0].enabled = Star_Level[1].enabled = Star_Level[2].enabled = true;
		}

		if(PlayerPrefs.GetInt(Stage_Number + "NormalClear") == 0) {
			Star_Level[1].sprite = Star_Off;
		} else if(PlayerPrefs.GetInt(Stage_Number + "NormalClear") == 1) {
			Star_Level[1].sprite = Star_On;
		}

		if(PlayerPrefs.GetInt(Stage_Number + "HardClear") == 0) {
			Star_Level[2].sprite = Star_Off;
		} else if(PlayerPrefs.GetInt(Stage_Number + "HardClear") == 1) {
			Star_Level[2].sprite = Star_On;
		}

		// Clears script-added click listeners so that the unlock rule below adds at most one
		// Stage_Detail_Button listener.
		gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
		if (Stage_Number == 1) {
			gameObject.GetComponent<Button>().onClick.AddListener(Stage_Detail_Button);
			gameObject.GetComponent<Image>().color = hexColor(255,255,255,255);
		}
		// For stage 3 this reads "2EasyClear". Stage 1 reads "0EasyClear", which the Stage_Number
		// != 1 checks below ignore.
		int Previous_EasyClear = PlayerPrefs.GetInt((Stage_Number-1) + "EasyClear");		

		if (Previous_EasyClear == 0 && Stage_Number != 1) {
			gameObject.GetComponent<Image>().color = hexColor(100,100,100,255);
		} else if (Previous_EasyClear == 1 && Stage_Number != 1) {
			gameObject.GetComponent<Button>().onClick.AddListener(Stage_Detail_Button);
			gameObject.GetComponent<Image>().color = hexColor(255,255,255,255);
		}				
	}
	/// <summary>
	/// 스테이지 정보창 활성화
	/// </summary>
	public void Stage_Detail_Button() {
		audio.PlayOneShot(Entire_Button_Sound);
		Stage_Box.SetActive(true);
		Main_StageDetail_Manager Stage_Detail_Manager = Stage_Box.transform.FindChild("Stage_Detail").GetComponent<Main_StageDetail_Manager>();
		//광고열람창 갯수 초가화 함수
		Stage_Detail_Manager.UnityAds_Method();
		//이미지상 데미지 초기화
		Stage_Detail_Manager.Boss_Defsense_Int = Boss_Defense_int;
		//진행할 스테이지 번호 저장
		Stage_Detail_Manager.Stage_LoadLevel = Stage_LoadLevel;
		//스테이지 완료여부를 확인 후 스테이지 레벨표시
		if (PlayerPrefs.GetInt(Stage_Number + "NormalClear") == 1) {
			// NormalClear is checked first, so a stage with Normal cleared opens on Hard. Each
			// Stage_Level_ call scales Boss_Defsense_Int into the defense text, which is why it is
			// assigned above. For example, defense 1000 opened on Normal shows 700.
			Stage_Detail_Manager.Stage_Level_Hard();
		} else if(PlayerPrefs.GetInt(Stage_Number + "EasyClear") == 1) {
			Stage_Detail_Manager.Stage_Level_Normal();
		} else {
			Stage_Detail_Manager.Stage_Level_Easy();
		}
		Stage_Detail_Manager.Stage_Name_Text.text = Json_Translation_Script.Translation_Play_StageName(Stage_Number);	//스테이지 번호
		Stage_Detail_Manager.Stage_BackGround.sprite = Stage_BackGround_Sprite;	//스테이지 보스 배경
		Stage_Detail_Manager.Boss_Image.sprite = Boss_Sprite;	//스테이지 보스 이미지
		Stage_Detail_Manager.Boss_Name_Text.text = Json_Translation_Script.Translation_Play_BossName(Stage_Number); //스테이지 보스 이름
		Stage_Detail_Manager.Boss_Health_Text.text = Boss_Health_String; //스테이지 보스 체력
		// Copies the stars as Start left them, not a fresh read of PlayerPrefs.
		Stage_Detail_Manager.Easy_Star.sprite = Star_Level[0].sprite; //쉬움 별표시
		Stage_Detail_Manager.Normal_Star.sprite = Star_Level[1].sprite; //보통 별표시
		Stage_Detail_Manager.Hard_Star.sprite = Star_Level[2].sprite; //어려움 별표시
		Stage_Detail_Manager.Stage_Reward_Item[0].sprite = Reward_Item_Sprite[0]; //보상 이미지변경
		Stage_Detail_Manager.Stage_Reward_Item[1].sprite = Reward_Item_Sprite[1]; //보상 이미지변경
		Stage_Detail_Manager.Stage_Reward_Item[2].sprite = Reward_Item_Sprite[2]; //보상 이미지변경
		Stage_Detail_Manager.Stage_Clear_Level(Stage_Number);
	}

	/// <summary>
	/// Maps 0–255 channels to the 0–1 range, e.g. 100 becomes about 0.392. The Vector4 converts
	/// implicitly when assigned to Image.color.
	/// </summary>
	private Vector4 hexColor(float r, float g, float b, float a) {
		
		return new Vector4(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
		
	}	
}
