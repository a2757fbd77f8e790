/*
 * Runs the main scene. At start it keeps one persistent audio object, restores the saved scroll
 * position, sets translated texts, plays the door opening, shows up to three newly earned
 * achievement popups and sets the notice markers. Each frame it answers the back key with a quit
 * confirmation and keeps two adjacent background images active for the current scroll band, adding
 * their Image components on first use. The scroll x is saved on quit and read back by the next
 * Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class Main_Manager : MonoBehaviour {

	public Achievment_Manager Achievment_Manager;

	public GameObject Achievment_Point;

	// Achievment
	public GameObject[] Achiev_Instantiate = new GameObject[3];
	public GameObject Achiev_Parent;
	public List<GameObject> Earn_Achievment_Slot;
	/// <summary>
	/// Delay before the next achievement popup appears; set to 1.5 and raised by 0.5 for each popup
	/// shown.
	/// </summary>
	private float Achiev_Alpha_Time = 0f;

	/// <summary>
	/// Static, so a value set before this scene loads is still there when Start copies it into
	/// Loading_Text.
	/// </summary>
	public static string Loading_Detail_String;

	public Text Inventory_Text;
	public Text Masteries_Text;

	public GameObject Masteries_Point;
	public GameObject Naver_Cafe;

	public GameObject Main_Scroll_Coordinate_BG;
	public GameObject Main_Scroll_Coordinate_SB;

	// Popup.
	public GameObject Popup_Obj;
	public GameObject Purchase_Popup;
	public GameObject Notice_Popup;
	
	public Text Purchase_Text;
	public Text Notice_Text;

	// Door.
	public GameObject Door_Obj;
	public Animator Door_Ani;

	public Text Loading_Text;
	
	// Instantiate & Destroy.
	RectTransform RectTransform_Main_Bg;
	public GameObject[] Main_Bg_Obj = new GameObject[9];
	public Sprite[] Main_Bg_Sprite = new Sprite[9];
	/// <summary>
	/// Marks which background objects already have an Image added, so each one is added only once.
	/// </summary>
	bool[] Main_Bg_Bool = new bool[9];

	// Main Audio.
	GameObject Main_Audio_Instantiate;
	GameObject Main_Audio_Serch;
	public GameObject Main_Audio_Prefab;

	// Audio Clip.
	public AudioClip Entire_Button_Sound;
	public AudioClip Door_Open_Sound, Door_Close_Sound;

	// Stage Select Icon.
	public GameObject Stage_Icon;

	void Start() {

		// Setting the Audio.
		Main_Audio_Serch = GameObject.Find("Main_Audio(Clone)");
		// A found clone means the audio object already exists from an earlier load, so no second
		// copy is made. DontDestroyOnLoad keeps a new one alive across scene changes.
		if ( Main_Audio_Serch == null ) {
			Main_Audio_Instantiate = Instantiate(Main_Audio_Prefab) as GameObject;
			DontDestroyOnLoad (Main_Audio_Instantiate);
		} 

		Stage_Icon.SetActive(true);

		// Scroll Settings.
		float Temp_Coordinate_X = PlayerPrefs.GetFloat("Main_Coordinate_X");

		RectTransform Main_Scroll_Coordinate_RectTransform = Main_Scroll_Coordinate_BG.GetComponent<RectTransform>();

		Vector3 Main_Transform = new Vector3 ( Temp_Coordinate_X, 0, 0 );
		
		Main_Scroll_Coordinate_SB.GetComponent<RectTransform>().localPosition = Main_Transform;
		// The background and SB share one x so they stay aligned; Update reads this RectTransform
		// each frame to choose backgrounds.
		Main_Scroll_Coordinate_RectTransform.localPosition = Main_Transform;

		RectTransform_Main_Bg = Main_Scroll_Coordinate_BG.GetComponent<RectTransform>();
		
		// Instantiate Background Image;
		for ( int i = 0; i < 9; i++ ) {
			Main_Bg_Bool[i] = false;
		}

		// Button Resource Setting.
		Inventory_Text.font = Json_Translation_Script.Return_Font("Fonth");
		Masteries_Text.font = Json_Translation_Script.Return_Font("Fonth");
		
		Inventory_Text.text = Json_Translation_Script.Translation_Main_Etc (0);
		Masteries_Text.text = Json_Translation_Script.Translation_Main_Etc (1);

		// Door Object->True.
		Door_Obj.SetActive(true);

		// Loading.
		Loading_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
			
		Loading_Text.text = Loading_Detail_String;

		// Door Animation.
		Door_Ani.SetBool( "Open_The_Door" , true );
		audio.PlayOneShot ( Door_Open_Sound);
		// The door object is hidden after 1.167 seconds, once the opening animation has played.
		StartCoroutine (Door_Active_False ());

		// Sets the counter to 1 the first time the main scene starts; any later value is left
		// alone.
		if(PlayerPrefs.GetInt ("KillBoss2_Etc_1") == 0) {
			PlayerPrefs.SetInt ("KillBoss2_Etc_1", PlayerPrefs.GetInt ("KillBoss2_Etc_1") + 1);
		}

		// The achievement marker follows NotReceive_bool, and the masteries marker shows only
		// while KillBoss2_RemainStar is above zero.
		Earn_Achievment_Cehck ();

		// Achievment 여부에 대한 파일.
		if ( !Achievment_Manager.NotReceive_bool)
			Achievment_Point.SetActive(false);
		else if ( Achievment_Manager.NotReceive_bool)
			Achievment_Point.SetActive(true);

		// 스타의 남은 갯수가             있을때 보인다.
		if ( PlayerPrefs.GetInt ("KillBoss2_RemainStar") <= 0 )
			Masteries_Point.SetActive(false);
		else if ( PlayerPrefs.GetInt ("KillBoss2_RemainStar") > 0)
			Masteries_Point.SetActive(true);

		// The cafe button is shown, with its label set, only when the system language is Korean.
		string Current_Language = Application.systemLanguage.ToString();
		
		if( Current_Language == "Korean" ) {
			
			Naver_Cafe.SetActive( true );
			Naver_Cafe.transform.GetChild(0).GetComponent<Text>().text = "네이버 공식카페";
			
		} else {
			
			Naver_Cafe.SetActive( false );
			
		}
	}

	IEnumerator Door_Active_False () {

		yield return new WaitForSeconds( 1.167f );

		Door_Obj.SetActive(false);
	}

	// Achievment Animation.
	public void Earn_Achievment_Cehck () {

		Earn_Achievment_Slot = new List<GameObject> ();
		Earn_Achievment_Slot = this.Achievment_Manager.Achevment_Line_Table_ReadMain ();
		// Popups start at 1.5 seconds and each one shown adds 0.5, so three popups appear at 1.5,
		// 2.0 and 2.5 seconds.
		Achiev_Alpha_Time = 1.5f;

		// At most three popups, and no more than the list holds. A null entry is skipped without
		// raising the delay, and prefab index i still matches slot index i.
		for( int i = 0; i < 3 && i < Earn_Achievment_Slot.Count; i++ ) {
			if ( Earn_Achievment_Slot[i] != null ) {

				GameObject Temp_Achievment = Instantiate(Achiev_Instantiate[i]) as GameObject;

				// Copies the icon sprite, the label text and its font from the earned slot into
				// the new popup.
				Temp_Achievment.transform.GetChild(0).GetComponent<Image>().sprite = Earn_Achievment_Slot[i].transform.GetChild(0).GetComponent<Image>().sprite;	

				Temp_Achievment.transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text = Earn_Achievment_Slot[i].transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().text;
				Temp_Achievment.transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().font = Earn_Achievment_Slot[i].transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().font;

				Temp_Achievment.GetComponent<LayoutElement>().enabled = true;
				Temp_Achievment.transform.SetParent ( Achiev_Parent.transform );
				// SetParent keeps world scale by default, so localScale is reset to 1 afterwards.
				Temp_Achievment.transform.localScale = new Vector3 ( 1, 1, 1 );

				// StartCoroutine runs the coroutine up to its first yield at once, so its
				// WaitForSeconds takes the current delay before the delay is raised below.
				StartCoroutine ( IEnum_Earn_AchievSlot_Alpha ( Temp_Achievment ) );

				Achiev_Alpha_Time = Achiev_Alpha_Time + 0.5f;
			}
		}
	}
	
	IEnumerator IEnum_Earn_AchievSlot_Alpha( GameObject Temp_Achievment ) {
		
		yield return new WaitForSeconds( Achiev_Alpha_Time );
		
		Temp_Achievment.GetComponent<AudioSource>().enabled = true;

		// Alpha Change.
		CanvasGroup canvasGroup = Temp_Achievment.GetComponent<CanvasGroup>();
		// A rate of 2.5 per second makes each fade take about 0.4 seconds.
		float rate = 2.5F;
		int startAlpha = 0, endAlpha = 1;

		// The first pass fades in from 0 to 1 and holds 2 seconds; the second fades out from 1 to
		// 0 and holds 2 seconds before the popup is destroyed.
		for( int Temp_x = 0; Temp_x < 2; Temp_x++ ) {
			
			float progress = 0.0f;
			while (progress < 1.0F)
			{
				canvasGroup.alpha = Mathf.Lerp(startAlpha, endAlpha, progress);
				progress += rate * Time.deltaTime;
				
				yield return null;
			}
			
			yield return new WaitForSeconds( 2.0f );
			
			startAlpha = 1;
			endAlpha = 0;
			
		}
		
		Destroy ( Temp_Achievment );
	}

	void Update ( ) {

		// Back Button.
		if( Input.GetKeyDown ( KeyCode.Escape ) ) {

			Popup_Obj.SetActive(true);
			Purchase_Popup.SetActive(true);
			Purchase_Text.text = Json_Translation_Script.Translation_Main_Etc(2);

			// Old listeners are removed first so repeated presses don't stack quit handlers on the
			// shared Buy_Button.
			Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent <Button> ().onClick.RemoveAllListeners();
			Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent <Button> ().onClick.AddListener ( ( ) => this.Quit_Application() );
		}


		// Main Backgrond.
		if ( 5120 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > 3840) {

			// The top band has no lower neighbour, so only object 2 is switched off.
			if ( !Main_Bg_Bool[0] ) {
				Main_Bg_Obj[0].AddComponent<Image>();
				Main_Bg_Obj[0].GetComponent<Image>().sprite = Main_Bg_Sprite[0];
				Main_Bg_Bool[0] = true;
			}
	
			if ( !Main_Bg_Bool[1] ) {
				Main_Bg_Obj[1].AddComponent<Image>();
				Main_Bg_Obj[1].GetComponent<Image>().sprite = Main_Bg_Sprite[1];
				Main_Bg_Bool[1] = true;
			}

			Main_Bg_Obj[0].SetActive(true);
			Main_Bg_Obj[1].SetActive(true);
			
			Main_Bg_Obj[2].SetActive(false);
			
		} else if ( 3840 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > 2560 ) {
			
			if ( !Main_Bg_Bool[1] ) {
				Main_Bg_Obj[1].AddComponent<Image>();
				Main_Bg_Obj[1].GetComponent<Image>().sprite = Main_Bg_Sprite[1];
				Main_Bg_Bool[1] = true;
			}
			
			if ( !Main_Bg_Bool[2] ) {
				Main_Bg_Obj[2].AddComponent<Image>();
				Main_Bg_Obj[2].GetComponent<Image>().sprite = Main_Bg_Sprite[2];
				Main_Bg_Bool[2] = true;
			}
				
			Main_Bg_Obj[0].SetActive(false);
			Main_Bg_Obj[1].SetActive(true);
			Main_Bg_Obj[2].SetActive(true);
			
			Main_Bg_Obj[3].SetActive(false);
			
		} else if ( 2560 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > 1280 ) {
			
			if ( !Main_Bg_Bool[2] ) {
				Main_Bg_Obj[2].AddComponent<Image>();
				Main_Bg_Obj[2].GetComponent<Image>().sprite = Main_Bg_Sprite[2];
				Main_Bg_Bool[2] = true;
			}
			
			if ( !Main_Bg_Bool[3] ) {
				Main_Bg_Obj[3].AddComponent<Image>();
				Main_Bg_Obj[3].GetComponent<Image>().sprite = Main_Bg_Sprite[3];
				Main_Bg_Bool[3] = true;
			}
				
			Main_Bg_Obj[1].SetActive(false);
			Main_Bg_Obj[2].SetActive(true);
			Main_Bg_Obj[3].SetActive(true);
			
			Main_Bg_Obj[4].SetActive(false);
			
		} else if ( 1280 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > 0 ) {
			
			if ( !Main_Bg_Bool[3] ) {
				Main_Bg_Obj[3].AddComponent<Image>();
				Main_Bg_Obj[3].GetComponent<Image>().sprite = Main_Bg_Sprite[3];
				Main_Bg_Bool[3] = true;
			}
			
			if ( !Main_Bg_Bool[4] ) {
				Main_Bg_Obj[4].AddComponent<Image>();
				Main_Bg_Obj[4].GetComponent<Image>().sprite = Main_Bg_Sprite[4];
				Main_Bg_Bool[4] = true;
			}
				
			Main_Bg_Obj[2].SetActive(false);
			Main_Bg_Obj[3].SetActive(true);
			Main_Bg_Obj[4].SetActive(true);
			
			Main_Bg_Obj[5].SetActive(false);

		} else if ( 0 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > -1280 ) {
			
			if ( !Main_Bg_Bool[4] ) {
				Main_Bg_Obj[4].AddComponent<Image>();
				Main_Bg_Obj[4].GetComponent<Image>().sprite = Main_Bg_Sprite[4];
				Main_Bg_Bool[4] = true;
			}
			
			if ( !Main_Bg_Bool[5] ) {
				Main_Bg_Obj[5].AddComponent<Image>();
				Main_Bg_Obj[5].GetComponent<Image>().sprite = Main_Bg_Sprite[5];
				Main_Bg_Bool[5] = true;
			}
				
			Main_Bg_Obj[3].SetActive(false);
			Main_Bg_Obj[4].SetActive(true);
			Main_Bg_Obj[5].SetActive(true);
			
			Main_Bg_Obj[6].SetActive(false);
			
		} else if ( -1280 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > -2560 ) {
			
			if ( !Main_Bg_Bool[5] ) {
				Main_Bg_Obj[5].AddComponent<Image>();
				Main_Bg_Obj[5].GetComponent<Image>().sprite = Main_Bg_Sprite[5];
				Main_Bg_Bool[5] = true;
			}
			
			if ( !Main_Bg_Bool[6] ) {
				Main_Bg_Obj[6].AddComponent<Image>();
				Main_Bg_Obj[6].GetComponent<Image>().sprite = Main_Bg_Sprite[6];
				Main_Bg_Bool[6] = true;
			}
				
			Main_Bg_Obj[4].SetActive(false);
			Main_Bg_Obj[5].SetActive(true);
			Main_Bg_Obj[6].SetActive(true);
			
			Main_Bg_Obj[7].SetActive(false);
			
		} else if ( -2560 >= RectTransform_Main_Bg.localPosition.x && RectTransform_Main_Bg.localPosition.x > -3840 ) {
			
			if ( !Main_Bg_Bool[6] ) {
				Main_Bg_Obj[6].AddComponent<Image>();
				Main_Bg_Obj[6].GetComponent<Image>().sprite = Main_Bg_Sprite[6];
				Main_Bg_Bool[6] = true;
			}
			
			if ( !Main_Bg_Bool[7] ) {
				Main_Bg_Obj[7].AddComponent<Image>();
				Main_Bg_Obj[7].GetComponent<Image>().sprite = Main_Bg_Sprite[7];
				Main_Bg_Bool[7] = true;
			}
				
			Main_Bg_Obj[5].SetActive(false);
			Main_Bg_Obj[6].SetActive(true);
			Main_Bg_Obj[7].SetActive(true);
			
			Main_Bg_Obj[8].SetActive(false);
				
		} else if ( -3840 >= RectTransform_Main_Bg.localPosition.x ) {
			
			// At or below -3840 the last pair, 7 and 8, is shown and only 6 is switched off.
			if ( !Main_Bg_Bool[7] ) {
				Main_Bg_Obj[7].AddComponent<Image>();
				Main_Bg_Obj[7].GetComponent<Image>().sprite = Main_Bg_Sprite[7];
				Main_Bg_Bool[7] = true;
			}
			
			if ( !Main_Bg_Bool[8] ) {
				Main_Bg_Obj[8].AddComponent<Image>();
				Main_Bg_Obj[8].GetComponent<Image>().sprite = Main_Bg_Sprite[8];
				Main_Bg_Bool[8] = true;
			}
				
			Main_Bg_Obj[6].SetActive(false);
			Main_Bg_Obj[7].SetActive(true);
			Main_Bg_Obj[8].SetActive(true);
		}
		
	}

	/// <summary>
	/// Shows the same quit confirmation as the back key in Update, with a click sound first.
	/// </summary>
	public void Exit_Killboss( ) {

		audio.PlayOneShot (Entire_Button_Sound);

		Popup_Obj.SetActive(true);
		Purchase_Popup.SetActive(true);
		Purchase_Text.text = Json_Translation_Script.Translation_Main_Etc(2);

		Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent <Button> ().onClick.RemoveAllListeners();
		Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent <Button> ().onClick.AddListener ( ( ) => this.Quit_Application() );
	}

	void OnApplicationQuit () {
		// The saved x is read back by the next Start to restore the scroll position.
		PlayerPrefs.SetFloat("Main_Coordinate_X", Main_Scroll_Coordinate_BG.GetComponent<RectTransform>().localPosition.x);
	}

	public void Quit_Application () {
		Application.Quit ();
	}

	public void Naver_Cafe_Button ( ) {

		audio.PlayOneShot (Entire_Button_Sound);

		// Plays the click sound, then opens the community page in the system browser.
		Application.OpenURL("http://community.example/killboss2");
	}
}
