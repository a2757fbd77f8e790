using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs an AudioSource on the same object, since every sound goes through
/// GetComponent&lt;AudioSource&gt;. It also needs a first child that has a child named General to
/// host the slots.
/// </summary>
public class Achievment_Manager : MonoBehaviour {

	/// <summary>
	/// Receives every reward grant in Receive_Button; which of its four methods is called depends
	/// on the mark and on whether the title is 0.
	/// </summary>
	public Profile_Panel Profile_Panel;
	/// <summary>
	/// Instantiated once per achievement in every pass. It must carry an Achievment_Slot component,
	/// because SetAchievmentInfo reads its images, texts, button, daily marker and a trophy image
	/// array of at least five entries.
	/// </summary>
	public GameObject AchievmentPrefab;	
	/// <summary>
	/// Filled only by the Check pass of SetAchievmentInfo with the slots whose claim is pending.
	/// Achevment_Line_Table_ReadMain replaces it with a new list before each pass, and the Apply
	/// pass never adds to it.
	/// </summary>
	[HideInInspector] public List<GameObject> Earn_Achievment_Slot;
	/// <summary>
	/// Next write position in Achievment_GameOjb, shared by the Apply and Check passes. Each pass
	/// makes exactly 44 calls, so it ends at 44 and the first call of the next pass resets it to 0,
	/// which keeps it equal to the caller's Mark_index.
	/// </summary>
	int Achievment_int = 0;

	/// <summary>
	/// Indexed 0 to 3 for Fight, Growth, Living and Etc.
	/// </summary>
	public Sprite[] Achiev_Mark = new Sprite[4];
	/// <summary>
	/// Index 0 is drawn for a tier not yet claimed, index 1 for a claimed tier or a completed daily
	/// entry.
	/// </summary>
	public Sprite[] Achiev_Trophy = new Sprite[2];
	/// <summary>
	/// Index 0 while counting up, 1 when a reward waits to be claimed, 2 when the entry is
	/// finished.
	/// </summary>
	public Sprite[] Gauge_Image = new Sprite[3];
	/// <summary>
	/// The index matches the grant made in Receive_Button: 0 goes with Entire_Activity_Plus, 1 with
	/// Entire_Gold_Plus, 2 with Entire_Dia_Plus and 3 with Entire_Star_Plus. This also holds for
	/// the title-0 overrides.
	/// </summary>
	public Sprite[] Reward_Image = new Sprite[3];

	public Text Total_Trophy_Text;
	/// <summary>
	/// Copy of the KillBoss2_Total_Receive counter, shown in Total_Trophy_Text.
	/// </summary>
	int Total_Trophy_int;

	/// <summary>
	/// Rank of each slot, written by CreateAchievment in build order (index = mark position * 11 +
	/// title) and then sorted in descending order in step with Achievment_GameOjb. The size 44 is
	/// four marks times eleven titles.
	/// </summary>
	public int[] Achievment_Array = new int[44];
	/// <summary>
	/// Slot objects kept parallel to Achievment_Array; after sorting, entry k is the object whose
	/// rank is Achievment_Array[k].
	/// </summary>
	GameObject[] Achievment_GameOjb = new GameObject[44];

	/// <summary>
	/// Set to false at the start of each pass and to true when any entry is in the NotReceive
	/// state, so after a pass it tells whether any reward is waiting.
	/// </summary>
	[HideInInspector] public bool NotReceive_bool;
	Text ResetDeadline_Text;

	/// <summary>
	/// Full-screen door overlay, visible during the opening and closing transitions.
	/// </summary>
	public GameObject Door_Obj;
	/// <summary>
	/// Driven by two bool parameters, Open_The_Door and Close_The_Door. Close_The_Door also serves
	/// as the flag that a scene change has started.
	/// </summary>
	public Animator Door_Ani;
	/// <summary>
	/// Shown on the door overlay with the text from Main_Manager.Loading_Detail_String in the font
	/// returned for Dimbo.
	/// </summary>
	public Text Loading_Text;
	/// <summary>
	/// These clips are played as one-shots through this object's AudioSource.
	/// </summary>
	public AudioClip Achive_Receive_Sound;
	public AudioClip Door_Open_Sound;
	public AudioClip Door_Close_Sound;

	// Use this for initialization
	void Start () {
		// The overlay is shown first and hidden again by Door_Active_False once the opening delay
		// has passed.
		Door_Obj.SetActive (true);

		// Reuses whatever text is already in Main_Manager.Loading_Detail_String; only the Escape
		// path picks a new one.
		Loading_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
		Loading_Text.text = Main_Manager.Loading_Detail_String;

		// The opening animation starts in the same Start call that builds the slots behind the
		// door.
		Door_Ani.SetBool ("Open_The_Door", true);
		GetComponent<AudioSource> ().PlayOneShot (Door_Open_Sound);
		// Hides the overlay after a fixed delay unless a close has started meanwhile.
		StartCoroutine (Door_Active_False());

		// Must run before the table is built, so that on a new date the four daily entries are
		// drawn with their reset counters and cleared claim state.
		Time_OffLine_ResetCheck ();

		// Builds, ranks and places all 44 slots, then refreshes the trophy total.
		Achevment_Line_Table ();
	}
    
	/// <summary>
	/// Waits the fixed delay, then hides the door overlay.
	/// </summary>
	IEnumerator Door_Active_False() {
		yield return new WaitForSeconds (1.167f);
		// If Escape was pressed during the wait, the overlay has to stay up for the closing
		// animation and scene load.
		if (!Door_Ani.GetBool ("Close_The_Door")) Door_Obj.SetActive (false);	// unless a close has begun
	}

	// Update is called once per frame
	void Update () {

		// Close_The_Door is set below and never cleared in this class, so only the first Escape
		// press starts the close and later presses are ignored.
		if (Input.GetKeyDown (KeyCode.Escape) && !Door_Ani.GetBool ("Close_The_Door")) {
			Door_Obj.SetActive (true);

			// Random.Range with int arguments excludes the upper bound, so a translation index
			// from 25 to 41 is picked. It is stored back into Main_Manager.Loading_Detail_String
			// before being shown.
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc (Random.Range (25, 42));
		
			Loading_Text.font = Json_Translation_Script.Return_Font ("Dimbo");
			Loading_Text.text = Main_Manager.Loading_Detail_String;

			// Setting Close_The_Door also stops Door_Active_False from hiding the overlay if the
			// opening wait is still running.
			Door_Ani.SetBool ("Close_The_Door", true);
			GetComponent<AudioSource> ().PlayOneShot (Door_Close_Sound);
			// The scene change waits for the closing delay.
			StartCoroutine (Door_Move_Main ());
		}		
	}
		
	/// <summary>
	/// Waits the same fixed delay as the opening, then loads the KillBoss2_Main scene.
	/// </summary>
	IEnumerator Door_Move_Main() {
		yield return new WaitForSeconds (1.167f);
		Application.LoadLevel ("KillBoss2_Main");
	}

	/// <summary>
	/// Apply pass: creates one visible slot per mark and title, ranks the slots, sorts them by rank
	/// and parents them under the panel. Slots from a previous pass must be destroyed first, as
	/// Enum_Achevment_Line does, because the 44 array entries are overwritten here.
	/// </summary>
	void Achevment_Line_Table() {
		// Cleared here and set again by SetAchievmentInfo for any entry found in the NotReceive
		// state.
		NotReceive_bool = false;

		int i = 0;
		int Mark_index = 0;

		// Marks are visited in the fixed order Fight, Growth, Living, Etc, with eleven titles
		// each. Before sorting, slot index = mark position * 11 + title, so Etc title 10 lands at
		// 43.
		for (i = 0; i < 4; i++) {
			string Temp_Achiev_Mark = string.Empty;

			if (i == 0) {
				Temp_Achiev_Mark = "Fight";
			} else if (i == 1) {
				Temp_Achiev_Mark = "Growth";
			} else if (i == 2) {
				Temp_Achiev_Mark = "Living";
			} else if (i == 3) {
				Temp_Achiev_Mark = "Etc";
			}

			for (int j = 0; j < 11; j++) {
				// CreateAchievment stores the new slot at the same index through Achievment_int
				// and returns its rank.
				Achievment_Array [Mark_index] = CreateAchievment ("Apply", Temp_Achiev_Mark, j);
				Mark_index++;
			}
		}

		int temp = 0;
		GameObject temp_gameobject = null;
		// Exchange sort into descending rank: for each position i1, any later entry whose rank is
		// greater than or equal is swapped in, so i1 ends with the largest remaining rank. Example
		// with [5, 9, 9]: i1=0 gives [9, 5, 9] and then swaps the two 9s, and i1=1 gives [9, 9,
		// 5]. Because equal ranks are swapped too, ties do not keep their build order.
		for(int i1 = 0; i1 < 43; i1++) 
		{
			for(int j = i1 + 1; j < 44; j++) 
			{
				if(Achievment_Array[j] >= Achievment_Array[i1]) 
				{
					temp = Achievment_Array[j];
					Achievment_Array[j] = Achievment_Array[i1];
					Achievment_Array[i1] = temp;

					// The objects are swapped together with their ranks so the two arrays stay
					// paired.
					temp_gameobject = Achievment_GameOjb [j];
					Achievment_GameOjb [j] = Achievment_GameOjb [i1];
					Achievment_GameOjb [i1] = temp_gameobject;
				}
			}
		}
		
		// Slots are parented one by one from the highest rank to the lowest.
		for (int k = 0; k < 44; k++) {
			// The host is the child named General under this object's first child; both must
			// exist.
			Achievment_GameOjb [k].transform.SetParent (transform.gameObject.transform.GetChild(0).transform.FindChild("General").transform);
			// SetParent keeps the world transform by default and changes localScale to make up for
			// the parent's scale, so the scale is set back to 1.
			Achievment_GameOjb [k].transform.localScale = new Vector3 (1, 1, 1);
		}

		// PlayerPrefs.GetInt returns 0 for a key never written, so a new profile shows 0.
		Total_Trophy_int = PlayerPrefs.GetInt ("KillBoss2_Total_Receive");
		// The claim total is copied into the progress counter of Etc title 10, so that entry
		// counts claimed rewards. The copy comes after the slots above were built, so the Etc 10
		// slot drawn in this pass shows the value from the previous copy.
		PlayerPrefs.SetInt ("KillBoss2_Etc_10", Total_Trophy_int);

		Total_Trophy_Text.text = Total_Trophy_int.ToString ();
	}

	/// <summary>
	/// Creates one slot at index Achievment_int, fills it through SetAchievmentInfo and returns its
	/// rank. Temp_Type is "Apply" for a visible slot or "Check" for a probe that is destroyed right
	/// away. Any other value still creates and keeps a slot, fills only its mark-specific parts and
	/// returns 0.
	/// </summary>
	int CreateAchievment(string Temp_Type, string Temp_Achiev_Mark, int Temp_Achiev_Title) {		
		// Example of the wrap: after a full pass the counter is 44, so the next pass's first call
		// resets it to 0 and writes index 0 again.
		if (Achievment_int > 43) {
			Achievment_int = 0;
		}	
		// Instantiate without a parent puts the slot at the scene root until Achevment_Line_Table
		// parents it.
		Achievment_GameOjb [Achievment_int] = (GameObject)Instantiate (AchievmentPrefab);
		int Rank_Value = SetAchievmentInfo (Temp_Type, Achievment_GameOjb [Achievment_int], Temp_Achiev_Mark, Temp_Achiev_Title);
		// Unity's Destroy takes effect at the end of the frame, so a probe that SetAchievmentInfo
		// added to Earn_Achievment_Slot can still be read during the current frame. The array
		// entry keeps its reference to the destroyed object.
		if (Temp_Type == "Check") {
			Destroy (Achievment_GameOjb[Achievment_int]);
		}
		Achievment_int++;
		return Rank_Value;
	}

	/// <summary>
	/// Reads the stored tier (Trophy_Value, 0 to 5) and progress count for one mark and title, then
	/// picks that tier's target (Max_Value) and reward. It sets the entry's _Clear string to
	/// NotReceive once progress reaches the target and fills the slot's texts, images and button.
	/// It returns a sort rank in Apply mode and 0 in Check mode. The PlayerPrefs writes happen in
	/// both modes, so a Check pass also records newly reached targets.
	/// </summary>
	int SetAchievmentInfo(string Temp_Type, GameObject achievment, string Temp_Achiev_Mark, int Temp_Achiev_Title) {
		int Rank_Value = 0;

		// Number of tiers claimed so far, raised by one per claim in Receive_Button for titles 1
		// to 10. At 5 no tier branch matches, which leaves Max_Value and Reward_Value at 0.
		int Achiev_Trophy_Value = 0;
		int Max_Value = 0;
		// Progress counter. In this class it is written only by the daily reset, by the Etc_0
		// increment on daily claims and by the Etc_10 copy of the claim total.
		int Base_Value = 0;
		int Reward_Value = 0;
		// Set to 1 / Max_Value and used both for the gauge fill and for the progress part of the
		// rank. It stays 0 when Max_Value is 0 or the tier is 5.
		float One_Distance = 0;

		// A missing int key reads as 0 and a missing string key as empty, so a new entry starts at
		// tier 0, count 0 and no claim state.
		Achiev_Trophy_Value = PlayerPrefs.GetInt ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value");
		Base_Value = PlayerPrefs.GetInt ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title);

		// Apply only: the daily entry (title 0) shows a single trophy image at index 2 with the
		// other four made transparent, while titles 1 to 10 show all five.
		if (Temp_Type == "Apply") {
			if (Temp_Achiev_Title == 0) {
				for (int i = 0; i < 5; i++) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [i].color = Color.clear;
				}
				achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].color = Color.white;
			} else if (Temp_Achiev_Title != 0){
				for (int i = 0; i < 5; i++) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [i].color = Color.white;
				}
			}

			// The name text uses the Fonth font and the gauge caption uses the Dimbo font, both
			// returned by Json_Translation_Script.
			achievment.GetComponent<Achievment_Slot> ().Achiev_Title.font = Json_Translation_Script.Return_Font ("Fonth");
			achievment.GetComponent<Achievment_Slot> ().Gauge_Title.font = Json_Translation_Script.Return_Font ("Dimbo");
		}

		// Each mark branch sets its mark sprite and default reward sprite. It then handles title 0
		// as a daily entry and titles 1 to 10 through a tier table.
		if (Temp_Achiev_Mark == "Fight") {			
			achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[0];			
			achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[0];

			// Daily entry: its _Clear string is empty, NotReceive or Complete. Until it is
			// Complete the target is 3 and the reward 300. Once Complete, the target drops to 0,
			// so the gauge maths below yields no progress.
			if (Temp_Achiev_Title == 0) {
				achievment.GetComponent<Achievment_Slot> ().Reward_Image.sprite = Reward_Image [1];

				achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive (2);

                if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    Max_Value = 3;
                    Reward_Value = 300;
                }
                else if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Max_Value = 0;
                    Reward_Value = 0;
                }

                // Base_Value >= 0 always holds when the target is 0, so the Complete check here
                // keeps a finished daily entry from being reopened as NotReceive.
                if (Base_Value >= Max_Value && PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }

				// Daily gauge captions use translation indices 6 to 9 for Fight, Growth, Living
				// and Etc, and the daily names use 2 to 5.
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive(6);
			} else if (Temp_Achiev_Title == 1) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					// Once set, NotReceive stays until Receive_Button clears it; nothing here sets
					// it back when the count is below the target.
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 30;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 200;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 2) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 200;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 500;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 1000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 3) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 100;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 500;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 1000;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 3000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 4) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 250;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 500;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 1000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 5) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 100;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 200;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 350;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 6) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;

					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 10;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 50;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 150;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 7) {
				// Fight title 7 has the largest targets in this method, from 5000 up to 1000000 at
				// tier 4.
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50000;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100000;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 500000;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 1000000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 8) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 2000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 20000;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 50000;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 100000;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 9) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 1000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 2500;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 5000;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 10000;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 50000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 10) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 500;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 1000;
					Reward_Value = 20;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} 

			// Fight titles 1 to 10 use translation index title + 9 (10 to 19) for the name and
			// title + 19 (20 to 29) for the caption, followed by the raw target. Example: title 3
			// at tier 1 gives caption index 22 followed by 100.
			if (Temp_Achiev_Title != 0) {
				achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive(Temp_Achiev_Title + 9);
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text =Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 19) + Max_Value;
			}

		} else if (Temp_Achiev_Mark == "Growth") {
			// Growth reward values run from 300 to 10000 and are granted through Entire_Gold_Plus.
			achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[1];			
			achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[1];
		
			// Growth daily entry: same rules as Fight, with target 3 and reward 300 until it is
			// Complete.
			if (Temp_Achiev_Title == 0) {
				achievment.GetComponent<Achievment_Slot> ().Reward_Image.sprite = Reward_Image [1];

				achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive (3);
	
                if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    Max_Value = 3;
                    Reward_Value = 300;
                }
                else if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Max_Value = 0;
                    Reward_Value = 0;
                }

                if (Base_Value >= Max_Value && PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive(7);
			} else if (Temp_Achiev_Title == 1) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 16;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 30;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 70;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 110;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 180;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 2) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 13;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 20;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 50;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 70;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 100;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 3) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 250;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 500;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 1000;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 2000;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 4000;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 4) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 120;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 250;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 500;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 1000;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 2000;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 5) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 10;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 20;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 30;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 50;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 6) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 20;
					Reward_Value = 300;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 80;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 130;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 170;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 7) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 15;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 25;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 35;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 45;
					Reward_Value = 5000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 8) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 15;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 25;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 35;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 41;
					Reward_Value = 5000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 9) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 500;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 15;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 25;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 35;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 45;
					Reward_Value = 5000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 10) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 15;
					Reward_Value = 1000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 45;
					Reward_Value = 2000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 75;
					Reward_Value = 3000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 120;
					Reward_Value = 5000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 200;
					Reward_Value = 10000;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			}

			// Growth uses translation indices 30 to 39 for names and 40 to 49 for captions.
			if (Temp_Achiev_Title != 0) {
				achievment.GetComponent<Achievment_Slot> ().Achiev_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 29);
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 39) + Max_Value;
			}
		} else if (Temp_Achiev_Mark == "Living") {
			// Living rewards for titles 1 to 10 are granted through Entire_Dia_Plus. Its daily
			// reward of 300 goes through Entire_Gold_Plus.
			achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[2];			
			achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[2];

			// Living daily entry: a single count of 1 reaches the target.
			if (Temp_Achiev_Title == 0) {
				achievment.GetComponent<Achievment_Slot> ().Reward_Image.sprite = Reward_Image [1];

				achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive (4);

                if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    Max_Value = 1;
                    Reward_Value = 300;
                }
                else if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Max_Value = 0;
                    Reward_Value = 0;
                }

                if (Base_Value >= Max_Value && PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive(8);
			} else if (Temp_Achiev_Title == 1) {
				// Living rewards step 1, 2, 5, 10, 25 per tier, except title 4 with 1, 3, 5, 10,
				// 25. Example: title 5 at tier 3 needs a count of 50000 for a reward of 10.
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 10;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 30;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 60;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 100;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 2) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 30;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 90;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 180;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 300;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 3) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 10;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 30;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 60;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 100;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 4) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 1;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 3;
					Reward_Value = 3;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 5;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 7;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 10;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 5) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 15000;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 25000;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 50000;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 100000;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 6) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 200;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 7) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 1;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 3;
					Reward_Value = 2;

					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 5;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 7;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 10;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 8) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 5;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 10;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 20;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 30;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 50;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 9) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 5;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 10;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 20;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 30;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 10) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 1;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 3;
					Reward_Value = 2;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 5;
					Reward_Value = 5;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 7;
					Reward_Value = 10;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 10;
					Reward_Value = 25;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} 

			// Living names use indices 50 to 59 and captions 60 to 69.
			if (Temp_Achiev_Title != 0) {
				achievment.GetComponent<Achievment_Slot> ().Achiev_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 49);
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text =Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 59) + Max_Value;
			}

		} else if (Temp_Achiev_Mark == "Etc") {
			// Etc titles 1 to 10 are granted through Entire_Star_Plus, while its daily entry
			// grants 10 through Entire_Activity_Plus.
			achievment.GetComponent<Achievment_Slot>().Achiev_Mark.sprite = Achiev_Mark[3];			
			achievment.GetComponent<Achievment_Slot>().Reward_Image.sprite = Reward_Image[3];

			// Only Etc title 1 sets this; its caption shows the route string instead of the
			// target.
			string Route_Value = string.Empty;

			if (Temp_Achiev_Title == 0) {
				achievment.GetComponent<Achievment_Slot> ().Reward_Image.sprite = Reward_Image [0];

				achievment.GetComponent<Achievment_Slot>().Achiev_Title.text = Json_Translation_Script.Translation_Achive (5);

                if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    // The Etc daily count is raised by Receive_Button each time a Fight, Growth or
                    // Living daily reward is claimed, so claiming all three reaches the target of
                    // 3.
                    Max_Value = 3;
                    Reward_Value = 10;
                }
                else if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
                {
                    Max_Value = 0;
                    Reward_Value = 0;
                }

                if (Base_Value >= Max_Value && PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete")
                {
                    PlayerPrefs.SetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
                }
				achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive(9);
			} else if (Temp_Achiev_Title == 1) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 1;
					Reward_Value = 1;
					Route_Value = "World Map";

					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 2;
					Reward_Value = 1;
					Route_Value = "Inventory";
						
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 3;
					Reward_Value = 1;
					Route_Value = "MASTERIES BOOK";
						
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 4;
					Reward_Value = 1;
					Route_Value = "Item Shop";
						
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 5;
					Reward_Value = 1;
					Route_Value = "Cash Shop";
						
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 2) {
				// Etc titles keep reward 1 at every tier and only the targets grow; for example,
				// title 2 goes 15, 50, 250, 500 and 1000.
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 15;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 250;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 500;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 1000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 3) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 8;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 35;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 220;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 550;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 4) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 100;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 250;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 500;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 1000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 3000;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 5) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 20;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 300;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 6) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 15;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 40;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 70;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 150;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 300;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 7) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 10;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 30;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 100;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 200;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 8) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 7;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 15;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 30;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 9) {
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 3;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 7;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 15;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 30;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} else if (Temp_Achiev_Title == 10) {
				// Etc title 10's counter is the copy of KillBoss2_Total_Receive made in
				// Achevment_Line_Table, so these targets of 20 to 500 count claimed rewards.
				if (Achiev_Trophy_Value == 0) {
					Max_Value = 20;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 1) {
					Max_Value = 50;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 2) {
					Max_Value = 100;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 3) {
					Max_Value = 300;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				} else if (Achiev_Trophy_Value == 4) {
					Max_Value = 500;
					Reward_Value = 1;
					
					if (Base_Value >= Max_Value) {
						PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "NotReceive");
					}
				}
			} 

			// Etc names use indices 70 to 79 and captions 80 to 89.
			if (Temp_Achiev_Title != 0) {
				achievment.GetComponent<Achievment_Slot> ().Achiev_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 69);

				// Title 1 appends Route_Value, which is empty at tier 5, instead of the target;
				// the other titles append Max_Value.
				if (Temp_Achiev_Title != 1) {
					achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 79) + Max_Value;
				} else if (Temp_Achiev_Title == 1) {
					achievment.GetComponent<Achievment_Slot> ().Gauge_Title.text = Json_Translation_Script.Translation_Achive (Temp_Achiev_Title + 79) + Route_Value;
				}
			}
		}

		// Apply only: trophy row, reward text, gauge, button and rank. The three gauge blocks
		// below run in order, and a later one overwrites what an earlier one set.
		if (Temp_Type == "Apply") {
			// The daily entry's single trophy image shows sprite 1 only once the entry is
			// Complete.
			if (Temp_Achiev_Title == 0) {
				achievment.GetComponent<Achievment_Slot> ().Achiev_Daily.SetActive (true);
				if (PlayerPrefs.GetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") != "Complete") {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [0];
				} else if (PlayerPrefs.GetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete") {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [1];
				}
			} else if (Temp_Achiev_Title != 0) {
				achievment.GetComponent<Achievment_Slot> ().Achiev_Daily.SetActive (false);
				
				// Claimed tiers are lit with sprite 1 from the left, so tier value n lights the
				// first n of five images. Example: value 3 lights images 0 to 2 and leaves 3 and 4
				// unlit. A value above 5 matches no branch and keeps the prefab's sprites.
				if (Achiev_Trophy_Value == 0) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [0];
				} else if (Achiev_Trophy_Value == 1) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [0];
				} else if (Achiev_Trophy_Value == 2) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [0];
				} else if (Achiev_Trophy_Value == 3) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [0];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [0];
				} else if (Achiev_Trophy_Value == 4) {
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [0];
				} else if (Achiev_Trophy_Value == 5) {					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [0].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [1].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [2].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [3].sprite = Achiev_Trophy [1];					
					achievment.GetComponent<Achievment_Slot> ().Achiev_Trophy [4].sprite = Achiev_Trophy [1];
				}
			}

			
			// Reward_Value is 0 for a finished entry, which shows +0.
			achievment.GetComponent<Achievment_Slot>().Reward_Text.text = "+" + Reward_Value;

			// In-progress look for tiers 0 to 4, with the claim button disabled and its listeners
			// removed.
			if (Achiev_Trophy_Value == 0 || Achiev_Trophy_Value == 1 || Achiev_Trophy_Value == 2 ||Achiev_Trophy_Value == 3 ||Achiev_Trophy_Value == 4) {
				achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image [0];				
				achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Base_Value + "/" + Max_Value;
				
				// The guard keeps a target of 0, as on a Complete daily entry, from dividing by
				// zero.
				One_Distance = Max_Value > 0 ? 1.0f / Max_Value : 0;				
				// Example: count 45 with target 100 gives 45 * 0.01 = 0.45. Image.fillAmount is
				// clamped to the 0 to 1 range, so a count above the target shows a full bar.
				achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = Base_Value * One_Distance;				
				achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();				
				achievment.GetComponent<Achievment_Slot> ().Receive_Btn.enabled = false;
			}

            // Ready to claim: the gauge is full, and the button is enabled with a single listener
            // carrying this slot's mark, title and the Reward_Value computed above.
            if (PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "NotReceive")
            {
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[1];
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
                // Translation index 0 is the ready-to-claim caption and index 1, below, the
                // finished caption; both use the Fonth font.
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(0);
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = 1;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = true;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();
                // The lambda captures the reward as it was when the slot was built, and
                // Receive_Button does not recompute it.
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.AddListener(() => {
                    Receive_Button(achievment, Temp_Achiev_Mark, Reward_Value, Temp_Achiev_Title);
                });
                NotReceive_bool = true;
            }

            // Finished look, checked last so it overrides the blocks above: tier 5 on titles 1 to
            // 10, or a Complete daily entry.
            if (Achiev_Trophy_Value == 5 || PlayerPrefs.GetString("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "Complete")
            {
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[2];
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
                achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(1);
                achievment.GetComponent<Achievment_Slot>().Gauge_Image.fillAmount = 1;
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.onClick.RemoveAllListeners();
                achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = false;
            }

			// Rank weights, highest first: 1,000,000,000 for a pending claim, 100,000,000 for a
			// daily entry, 100,000 per percent of progress, 10,000 per claimed tier, and 4,000
			// down to 1,000 for the mark (Fight highest). While progress stays at or below 100
			// percent, the descending sort lists pending claims first, then daily entries, then
			// entries by progress.
			if (PlayerPrefs.GetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "NotReceive") {
				Rank_Value = Rank_Value + 1000000000;
			}

			if (Temp_Achiev_Title == 0) {
				Rank_Value = Rank_Value + 100000000;
			}

			// Example: Growth title 2 at tier 1 (target 20) with count 10 and no pending claim. 50
			// percent gives 5,000,000, plus 1 * 10,000 for the tier and 3,000 for Growth, so the
			// rank is 5,013,000. The percent is truncated by the int cast and not capped at 100.
			Rank_Value = Rank_Value + (int)(Base_Value * One_Distance * 100) * 100000;
			Rank_Value = Rank_Value + Achiev_Trophy_Value * 10000;
			
			if (Temp_Achiev_Mark == "Fight") {
				Rank_Value = Rank_Value + 40 * 100;
			} else if (Temp_Achiev_Mark == "Growth") {
				Rank_Value = Rank_Value + 30 * 100;
			} else if (Temp_Achiev_Mark == "Living") {
				Rank_Value = Rank_Value + 20 * 100;
			} else if (Temp_Achiev_Mark == "Etc") {
				Rank_Value = Rank_Value + 10 * 100;
			}
			
			// A fully claimed entry has no progress term, so subtracting 51,000,000 makes its rank
			// negative and sorts it below the unfinished entries. Example: Fight at tier 5 gives
			// 50,000 + 4,000 - 51,000,000 = -50,946,000.
			if (Achiev_Trophy_Value >= 5) {
				Rank_Value = Rank_Value - 51000000;
			}
		} else if (Temp_Type == "Check") {
			// Check only: a pending claim gets the ready gauge look and its slot is collected,
			// while the rank stays 0. Earn_Achievment_Slot must already exist, which
			// Achevment_Line_Table_ReadMain ensures.
			if (PlayerPrefs.GetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear") == "NotReceive") {
				achievment.GetComponent<Achievment_Slot>().Gauge_Image.sprite = Gauge_Image[1];
				achievment.GetComponent<Achievment_Slot>().Gauge_Text.font = Json_Translation_Script.Return_Font("Fonth");
				achievment.GetComponent<Achievment_Slot>().Gauge_Text.text = Json_Translation_Script.Translation_Achive(0);

				Earn_Achievment_Slot.Add(achievment);
				NotReceive_bool = true;
			}	
		}
		return Rank_Value;
	}

	/// <summary>
	/// Claim handler bound to a slot's button. It disables the button at once, grants the reward,
	/// advances the stored state, and then animates and rebuilds the whole table.
	/// </summary>
	public void Receive_Button(GameObject achievment, string Temp_Achiev_Mark, int Reward_Value, int Temp_Achiev_Title) {
		achievment.GetComponent<Achievment_Slot>().Receive_Btn.enabled = false;
		// Titles 1 to 10: the grant method depends on the mark. The tier then rises by one and
		// _Clear is emptied so the rebuild tests the next tier's target. Example: Fight title 1
		// claimed at tier 0 grants 1 through Entire_Activity_Plus and stores tier 1, whose target
		// is 30.
		if (Temp_Achiev_Title != 0) {

		
			if (Temp_Achiev_Mark == "Fight") {
				Profile_Panel.Entire_Activity_Plus (Reward_Value);
			} else if (Temp_Achiev_Mark == "Growth") {
				Profile_Panel.Entire_Gold_Plus (Reward_Value);
			} else if (Temp_Achiev_Mark == "Living") {
				Profile_Panel.Entire_Dia_Plus (Reward_Value);
			} else if (Temp_Achiev_Mark == "Etc") {
				Profile_Panel.Entire_Star_Plus (Reward_Value);
			}
			
			PlayerPrefs.SetInt ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value", PlayerPrefs.GetInt ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Trophy_Value") + 1);			
			// If the count already meets the new tier's target, the rebuild sets NotReceive again
			// straight away.
			PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "");
			// This counter feeds Total_Trophy_Text and, through the copy in Achevment_Line_Table,
			// Etc title 10's progress.
			PlayerPrefs.SetInt ("KillBoss2_Total_Receive", PlayerPrefs.GetInt ("KillBoss2_Total_Receive") + 1);

		} else if (Temp_Achiev_Title == 0) {
			// Daily claims: Fight, Growth and Living grant through Entire_Gold_Plus and each
			// raises the Etc daily count, while the Etc daily grants through Entire_Activity_Plus.
			// The tier is left unchanged, and _Clear stays Complete until Time_OffLine_ResetCheck
			// clears it on another date.
			if (Temp_Achiev_Mark == "Fight" || Temp_Achiev_Mark == "Growth" || Temp_Achiev_Mark == "Living") {
				Profile_Panel.Entire_Gold_Plus (Reward_Value);
				PlayerPrefs.SetInt ("KillBoss2_Etc_0", PlayerPrefs.GetInt ("KillBoss2_Etc_0") + 1);
			} else if (Temp_Achiev_Mark == "Etc") {
				Profile_Panel.Entire_Activity_Plus (Reward_Value);
			}
			
			PlayerPrefs.SetString ("KillBoss2_" + Temp_Achiev_Mark + "_" + Temp_Achiev_Title + "_Clear", "Complete");				
			PlayerPrefs.SetInt ("KillBoss2_Total_Receive", PlayerPrefs.GetInt ("KillBoss2_Total_Receive") + 1);
		}
		// The rebuild runs from the coroutine after the animation delay.
		StartCoroutine (Enum_Achevment_Line (achievment));
	}

	/// <summary>
	/// Plays the claim sound and runs the slot's Gauge_Init_Action, waits one second and runs
	/// Gauge_Exit_Action. It then destroys all 44 slots, including the clicked one, and rebuilds
	/// the table so the entries are re-sorted around the new state.
	/// </summary>
	IEnumerator Enum_Achevment_Line(GameObject achievment) {
		GetComponent<AudioSource> ().PlayOneShot (Achive_Receive_Sound);
		achievment.GetComponent<Achievment_Slot>().Gauge_Init_Action();
		yield return new WaitForSeconds (1.0f);
		achievment.GetComponent<Achievment_Slot>().Gauge_Exit_Action();
		// Every entry is destroyed because Achevment_Line_Table instantiates a fresh set of 44
		// into the same positions.
		for (int i = 0; i < 44; i++) {
			Destroy (Achievment_GameOjb [i]);
		}
		Achevment_Line_Table ();
	}

	/// <summary>
	/// Resets the four daily entries when the calendar date differs from the stored one. The date
	/// is packed as the integer MMdd; for example, 7 March gives "03" + "07" = 307. Any difference
	/// triggers the reset, and a missing Daily_OffLine key reads as 0, so the first run always
	/// resets.
	/// </summary>
	public void Time_OffLine_ResetCheck() {
		int Temp_ResetDay = 0;
		Temp_ResetDay = int.Parse (System.DateTime.Now.ToString ("MM") + System.DateTime.Now.ToString ("dd")) - PlayerPrefs.GetInt ("Daily_OffLine");
		if (Temp_ResetDay != 0) {
			// Today's date is stored first, so the reset runs once per date.
			PlayerPrefs.SetInt ("Daily_OffLine", int.Parse (System.DateTime.Now.ToString ("MM") + System.DateTime.Now.ToString ("dd")));

			// Emptying the _Clear strings reopens claimed daily entries, and their counters below
			// start again from 0.
			PlayerPrefs.SetString ("KillBoss2_Fight_0_Clear", string.Empty);
			PlayerPrefs.SetString ("KillBoss2_Growth_0_Clear", string.Empty);
			PlayerPrefs.SetString ("KillBoss2_Living_0_Clear", string.Empty);
			PlayerPrefs.SetString ("KillBoss2_Etc_0_Clear", string.Empty);

			PlayerPrefs.SetInt ("KillBoss2_Fight_0", 0);			
			PlayerPrefs.SetInt ("KillBoss2_Growth_0", 0);			
			PlayerPrefs.SetInt ("KillBoss2_Living_0", 0);			
			PlayerPrefs.SetInt ("KillBoss2_Etc_0", 0);
		}
	}

	/// <summary>
	/// Public check pass: applies the daily reset, builds each of the 44 entries as a throwaway
	/// probe and returns the slots with a reward waiting. NotReceive_bool is true exactly when that
	/// list is non-empty. Every Check rank is 0, so Achievment_Array ends all zeros, and the Apply
	/// pass recomputes it before sorting.
	/// </summary>
	public List<GameObject> Achevment_Line_Table_ReadMain() {
		Time_OffLine_ResetCheck ();
		NotReceive_bool = false;
		// A new list on each call, so slots from an earlier check are not carried over. The
		// returned objects are destroyed by Unity at the end of the frame.
		Earn_Achievment_Slot = new List<GameObject> ();
		int i = 0;
		int Mark_index = 0;
		
		for (i = 0; i < 4; i++) {
			string Temp_Achiev_Mark = string.Empty;
			
			if (i == 0) {
				Temp_Achiev_Mark = "Fight";
			} else if (i == 1) {
				Temp_Achiev_Mark = "Growth";
			} else if (i == 2) {
				Temp_Achiev_Mark = "Living";
			} else if (i == 3) {
				Temp_Achiev_Mark = "Etc";
			}
			
			for (int j = 0; j < 11; j++) {
				// Probes go through the same PlayerPrefs logic as the visible slots, so targets
				// reached since the last build are recorded as NotReceive here too.
				Achievment_Array [Mark_index] = CreateAchievment ("Check", Temp_Achiev_Mark, j);
				Mark_index++;
			}
		}

		return Earn_Achievment_Slot;
	}
}
