/*
 * Runs the in-game potion button, the one equipped skill button and the combo counter, taking
 * their settings from PlayerPrefs in Start. Potion and skill cooldowns work through events. A
 * button press subscribes a cooldown method to Potion_Time or Skill_Time. Update raises both
 * events every frame. Each cooldown method drains its fill image, then re-enables its button and
 * clears its event once the time has passed. Combo_Text_Method notices any change to the public
 * static Combo_Number by comparing it with a private copy, then stacks bonus damage, tracks the
 * longest streak and resets the count after a quiet spell.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayEtc_Pot_Com_Ski_Script : MonoBehaviour
{
//----[Potion] Potion Instructions ------------------------------------------------------
	public GameObject Player_HpObj;

	/// <summary>
	/// Catalyst Value as a fraction (value × 0.01), which scales each potion heal tick.
	/// </summary>
	float Potion_ChaLevel;
	int Potion_RecoveryAmount;
	bool Potion_Bool;

	public Image Potion_Controll;
	public delegate void PotionEvent();
	public event PotionEvent Potion_Time;
	/// <summary>
	/// Seconds before the potion can be used again, measured against Time.timeSinceLevelLoad.
	/// </summary>
	float Potion_CoolDown = 10;
	float Potion_CoolTime;
	/// <summary>
	/// Holds the reciprocal of the cooldown, so remaining seconds times this gives a fill fraction
	/// running from 1 down to 0.
	/// </summary>
	float Potion_CoolTime_Max;
	int Poiton_Number;
	public Text Poiton_NumText;
	public GameObject Player_Potion_Base_Prefab;
	GameObject Potion_Instantiate;
//############################################################################################################################################################################

//----[Skill] Skill Instructions ------------------------------------------------------
	public Image Skill_Icon;
	public Sprite[] Skill_Spirte = new Sprite[7];					//Skill Icon List: 0=Null, 1=to Beginner spirte, 2=Vitality sprite, 3=Solitude and confusion sprite, 4=Steel recovery sprite, 5=Bloodbath sprite, 6=sky shadow sprite
	bool Skill_Bool;
	public Image Skill_Controll;
	public delegate void SkillEvent();
	public event SkillEvent Skill_Time;
	float Skill_CoolTime;
	float Skill_CoolTime_Max;
	/// <summary>
	/// The base value is set per skill in Skill_Check_Mehtod and scaled in Start; skill 3 rewrites
	/// it on every use.
	/// </summary>
	float SKill_CoolDown;
	int Skill_Number;
	/// <summary>
	/// Its meaning depends on the skill: strength passed on for skills 1 and 6, heal percent for 2,
	/// cooldown for 3 and 4, duration in seconds for 5.
	/// </summary>
	int Skill_Index;
	public Player_AttackTable_Script Skill_Attack_RefScript;
	public Player_Hpbar_Script Skill_Barrier_RefScript;
	public GameObject Player_Move_Obj;
	GameObject Skill_Instantiate;
	public GameObject Skill_No2_Prefab;
	public GameObject Skill_No3_Prefab;
	public GameObject Skill_No3_Departure_Prefab;
	public GameObject Skill_No3_Arrival_Prefab;
	GameObject Path_Advance;
	GameObject Path_Backward;
	/// <summary>
	/// True while a skill 3 marker is placed and waiting for the second press.
	/// </summary>
	bool Skill_Num3_Bool;
	public GameObject Skill_No4_Prefab;
	public GameObject Skill_No5_Prefab;
//############################################################################################################################################################################
	void Start ()
	{
		//Potion Instructions -----------------
		//----------------------------------------------------------------------------------------------------------------
		Potion_ChaLevel = PlayerPrefs.GetInt("Catalyst Value") * 0.01f;
		Poiton_Number = PlayerPrefs.GetInt("KillBoss2_Potion_Number");
		Poiton_NumText.text = Poiton_Number.ToString();
		Potion_Bool = true;
		Potion_Controll.fillAmount = 0;
		//################################################################################################################
		
		//Skill Instructions ------------------
		//----------------------------------------------------------------------------------------------------------------
		Skill_Check_Mehtod();
		// No skill cooldown runs until the button is first pressed.
		Skill_Time = null;
		// Example: a 30 s cooldown with Transcendence 20 gives 30 × 0.8 = 24 s; Transcendence 100
		// gives 0.
		SKill_CoolDown = SKill_CoolDown * (1-(PlayerPrefs.GetInt("Transcendence Value") * 0.01f));				//"Transcendence Value" Cool-down reduced
		// The clamp keeps at least one second, so the reciprocal in Skill_Button never divides by
		// zero. Skill 3 gets no base cooldown in Skill_Check_Mehtod, so it starts at 0 and is
		// lifted to 1 here.
		if(SKill_CoolDown<1)
		{
			SKill_CoolDown = 1;
		}
		//################################################################################################################
		
		//Combo Text Instructions -------------
		//----------------------------------------------------------------------------------------------------------------
		Combo_Number = 0;
		Combo_NumberCopy = 0;
		Combo_NumText.text = Combo_Number.ToString();
		// Bonus per ten combo hits is total attack × Repetition percent, truncated. Example: (50 +
		// 30) × 5 × 0.01 = 4.
		Combo_AddDamage_Val = (int)((PlayerPrefs.GetInt("KillBoss2_Sword_AtkPower") + PlayerPrefs.GetInt("KillBoss2_Value_AtkPower")) * PlayerPrefs.GetInt("Repetition Value") * 0.01f);
		// If truncation yields 0 while Repetition is set, for example 10 × 5 × 0.01 = 0.5 → 0, the
		// bonus becomes 1.
		if(PlayerPrefs.GetInt("Repetition Value") > 0 && Combo_AddDamage_Val == 0)
		{
			Combo_AddDamage_Val = 1;
		}
		//################################################################################################################
		
		//Iinstructions of Potion and Skill Animator Creator ------
		//----------------------------------------------------------------------------------------------------------------
		Player_Potion_ani.SetBool("Potion_Able", false);
		Player_Skill_ani.SetBool("Skill_EnAble", false);
		Player_Skill_ani.SetBool("Skill_DisAble", false);
		Player_Skill_ani.SetBool("Skill_Empty", false);
		// Skill_Bool was set by Skill_Check_Mehtod above, which is why that call comes first.
		if(!Skill_Bool)					//There is no skill.
		{
			Player_Skill_ani.SetBool("Skill_Empty", true);
		}
		//################################################################################################################
		Skill_Num3_Bool = false;
	}
	void Update ()
	{
		if(Skill_Time!=null)
		{
			Skill_Time();
		}
		if(Potion_Time!=null)
		{
			Potion_Time();
		}
		
		Combo_Text_Method();
	}
//----[Potion] Potion ------------------------------------------------------
	public Animator Player_Potion_ani;
	/// <summary>
	/// Acts only when the potion is off cooldown and at least one is held. It heals every half
	/// second from 0.5 s on until DelayTime cancels the ticks after five seconds, and starts the 10
	/// s cooldown.
	/// </summary>
	public void Potion_Button()
	{
		if(Potion_Bool) //Whether or not potions are available
		{
			if(Poiton_Number>0)
			{
				Poiton_Number--;
				Poiton_NumText.text = Poiton_Number.ToString();
				// The lowered count is saved at once, so a used potion stays spent.
				PlayerPrefs.SetInt("KillBoss2_Potion_Number", Poiton_Number);
				InvokeRepeating("Potion_Method", 0.5f, 0.5f);
				StartCoroutine(DelayTime(5));
				Player_Potion_ani.SetBool("Potion_Able", true);
				Potion_Instantiate = Instantiate(Player_Potion_Base_Prefab, Player_HpObj.transform.position, Player_HpObj.transform.rotation) as GameObject;
				// Makes the spawned effect follow the player's HP object.
				Potion_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Player_HpObj.transform;
				Potion_Bool = false;
				Potion_Controll.fillAmount = 1;
				Potion_CoolTime = Time.timeSinceLevelLoad + Potion_CoolDown;
				Potion_CoolTime_Max = 1.0f/Potion_CoolDown;
				Potion_Time += new PotionEvent(Potion_CollDown_Method);
				// Adds one to the saved KillBoss2_Fight_6 count for each potion used.
				PlayerPrefs.SetInt("KillBoss2_Fight_6", PlayerPrefs.GetInt("KillBoss2_Fight_6")+1);
				audio.PlayOneShot(Player_Base_Potion_Sound);
			}
			else
			{
			}
		}
		else if(!Skill_Bool)		//Not available
		{
		}
	}
	void Potion_Method()
	{
		// Heal per tick is max HP × Catalyst fraction × 0.1, truncated. Example: 1000 × 0.5 × 0.1
		// = 50. With Catalyst 0 each tick heals 0.
		Potion_RecoveryAmount = (int)(Player_HpObj.GetComponent<Player_Hpbar_Script>().Health_MaxVal * Potion_ChaLevel *0.1f);
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal += Potion_RecoveryAmount;
		// "N0" formats with group separators and no decimals.
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Potion_Text_Value = "+" + Potion_RecoveryAmount.ToString("N0");
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Potion");
	}
	/// <summary>
	/// Fill is remaining seconds × reciprocal. Example: 4 s left of 10 gives 0.4. Once time is up,
	/// setting the event to null removes this handler, so it stops being called.
	/// </summary>
	void Potion_CollDown_Method()
	{
		if (Potion_CoolTime > Time.timeSinceLevelLoad)
		{
			Potion_Controll.fillAmount = (Potion_CoolTime - Time.timeSinceLevelLoad)*Potion_CoolTime_Max;
		}
		else if (Potion_CoolTime <= Time.timeSinceLevelLoad)
		{
			Player_Potion_ani.SetBool("Potion_Able", true);
			Potion_Bool = true;
			Potion_Time = null;
		}
	}

	
	/// <summary>
	/// Ends the repeating heal that Potion_Button started.
	/// </summary>
	IEnumerator DelayTime(float Temp_Float)
	{
		yield return new WaitForSeconds(Temp_Float);
		CancelInvoke("Potion_Method");
	}
//################################################################################################################
	
	
	
//----[Skill] Skill -------------------------------------------------
	void Skill_Check_Mehtod()							//Skill Icon Decision Method
	{
		// Checks ownership flags in order, and each later hit overwrites Skill_Number, so the
		// highest-numbered owned skill wins. Owning both 1 and 2 gives 2.
		int Temp_Int;
		Skill_Number = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterAttack of beginner");
		if(Temp_Int > 0)
		{
			Skill_Number = 1;
		}
		Temp_Int = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterVitality");
		if(Temp_Int > 0)
		{
			Skill_Number = 2;
		}
		Temp_Int = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterLoneliness and confusion");
		if(Temp_Int > 0)
		{
			Skill_Number = 3;
		}
		Temp_Int = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterRecovery of steel");
		if(Temp_Int > 0)
		{
			Skill_Number = 4;
		}
		Temp_Int = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterTraces of blood");
		if(Temp_Int > 0)
		{
			Skill_Number = 5;
		}
		Temp_Int = 0;
		Temp_Int = PlayerPrefs.GetInt("CharacterShadow in the heavens");
		if(Temp_Int > 0)
		{
			Skill_Number = 6;
		}
		Temp_Int = 0;
		
		
		Skill_Bool = true;
		if(Skill_Number == 0)			//When there is no corresponding skill, perform the appropriate process as shown below.
		{
			Skill_Bool = false;
			Skill_Icon.sprite = Skill_Spirte[0];
		}
		else if(Skill_Number == 1)
		{
			Skill_Icon.sprite = Skill_Spirte[1];
			Skill_Index = PlayerPrefs.GetInt("Attack of beginner Value");
			SKill_CoolDown = 8;
		}
		else if(Skill_Number == 2)
		{
			Skill_Icon.sprite = Skill_Spirte[2];
			Skill_Index = PlayerPrefs.GetInt("Vitality Value");
			SKill_CoolDown = 30;
		}
		else if(Skill_Number == 3)
		{
			Skill_Icon.sprite = Skill_Spirte[3];
			// Skill 3's value minus Transcendence becomes its cooldown after the teleport in
			// Skill3_Method. Example: 15 − 20 = −5, later clamped to 1.
			Skill_Index = PlayerPrefs.GetInt("Loneliness and confusion Value") - PlayerPrefs.GetInt("Transcendence Value");
		}
		else if(Skill_Number == 4)
		{
			Skill_Icon.sprite = Skill_Spirte[4];
			Skill_Index = PlayerPrefs.GetInt("Recovery of steel Value");
			// Skill 4 uses its saved value directly as its cooldown in seconds.
			SKill_CoolDown = Skill_Index;
		}
		else if(Skill_Number == 5)
		{
			Skill_Icon.sprite = Skill_Spirte[5];
			Skill_Index = PlayerPrefs.GetInt("Traces of blood Value");
			SKill_CoolDown = 30;
		}
		else if(Skill_Number == 6)
		{
			Skill_Icon.sprite = Skill_Spirte[6];
			Skill_Index = PlayerPrefs.GetInt("Shadow in the heavens Value");
			SKill_CoolDown = 25;
		}
	}
//################################################################################################################
	public AudioClip Player_Skill_1_Sound;
	public AudioClip Player_Skill_2_Sound;
	public AudioClip Player_Skill_3_Sound;
	public AudioClip Player_Skill_4_Sound;
	public AudioClip Player_Skill_5_Sound;
	public AudioClip Player_Skill_6_Sound;
	public AudioClip Player_Base_Potion_Sound;
	public Animator Player_Skill_ani;
	public void Skill_Button()													//Click on the skill button
	{
		if(Skill_Bool)
		{
			Skill_Bool = false;
			Player_Skill_ani.SetBool("Skill_DisAble", true);
			Skill_Apply_Method();													//Skill application method, apply skills user
			Skill_Controll.fillAmount = 1;
			// SKill_CoolDown is read after Skill_Apply_Method because skill 3 rewrites it during
			// that call. Its first press gets 2 s; its second press gets its clamped Skill_Index.
			Skill_CoolTime = Time.timeSinceLevelLoad + SKill_CoolDown;
			Skill_CoolTime_Max = 1.0f/SKill_CoolDown;
			Skill_Time += new SkillEvent(Skill_CollDown_Method);
		}
		else if(!Skill_Bool)
		{
		}
	}
	/// <summary>
	/// Skill_Number 0 never reaches here, because Skill_Bool stays false for it. Skills 1 and 6 are
	/// handled by Player_AttackTable_Script.
	/// </summary>
	void Skill_Apply_Method()
	{
		if(Skill_Number == 1)
		{
			Skill_Attack_RefScript.Attack_of_Beginner_Skill(Skill_Index);
			audio.PlayOneShot(Player_Skill_1_Sound);
		}
		else if(Skill_Number == 2)
		{
			Skill2_Method();
			audio.PlayOneShot(Player_Skill_2_Sound);
		}
		else if(Skill_Number == 3)
		{
			Skill3_Method();
			audio.PlayOneShot(Player_Skill_3_Sound);
		}
		else if(Skill_Number == 4)
		{
			Skill4_Method();
			audio.PlayOneShot(Player_Skill_4_Sound);
		}
		else if(Skill_Number == 5)
		{
			Skill5_Method();
			audio.PlayOneShot(Player_Skill_5_Sound);
		}
		else if(Skill_Number == 6)
		{
			Skill_Attack_RefScript.Shadow_in_the_heavens_Skill(Skill_Index);
			audio.PlayOneShot(Player_Skill_6_Sound);
		}
	}
	void Skill2_Method()
	{
		// Heals Skill_Index percent of max HP. Example: 1000 × 20 × 0.01 = 200. It reuses the
		// potion's amount field.
		Potion_RecoveryAmount = (int)(Player_HpObj.GetComponent<Player_Hpbar_Script>().Health_MaxVal * Skill_Index * 0.01f);
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Health_CurrentVal += Potion_RecoveryAmount;
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Potion_Text_Value = "+" + Potion_RecoveryAmount.ToString("N0");
		Player_HpObj.GetComponent<Player_Hpbar_Script>().Effect_Text_Create("Potion");
		
		// Also stops the hp bar's repeating Continue_Damage and destroys its extra-damage effect
		// instance.
		Player_HpObj.GetComponent<Player_Hpbar_Script>().CancelInvoke("Continue_Damage");
		Destroy(Player_HpObj.GetComponent<Player_Hpbar_Script>().Extra_Damage_Prefab_Instantiate);
		Skill_Instantiate = Instantiate(Skill_No2_Prefab, Player_HpObj.transform.position, Player_HpObj.transform.rotation) as GameObject;
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Player_HpObj.transform;
	}
	/// <summary>
	/// Works over two presses. The first drops a marker at the player and saves the move paths. The
	/// second moves the player back to the marker, destroys it and restores the saved paths.
	/// </summary>
	void Skill3_Method()
	{
		if(!Skill_Num3_Bool)
		{
			Skill_Num3_Bool = true;
			Skill_Instantiate = Instantiate(Skill_No3_Prefab, Player_Move_Obj.transform.position, Player_Move_Obj.transform.rotation) as GameObject;
			Instantiate(Skill_No3_Departure_Prefab, Player_Move_Obj.transform.position, Player_Move_Obj.transform.rotation);
			Path_Advance = Player_Move_Obj.GetComponent<Entire_Player_Move>().Path_Advance;
			Path_Backward = Player_Move_Obj.GetComponent<Entire_Player_Move>().Path_Backward;
			SKill_CoolDown = 2;
		}
		else if(Skill_Num3_Bool)
		{
			Skill_Num3_Bool = false;
			Instantiate(Skill_No3_Departure_Prefab, Player_Move_Obj.transform.position, Player_Move_Obj.transform.rotation);
			Player_Move_Obj.transform.position = Skill_Instantiate.transform.position;
			Destroy(Skill_Instantiate);
			Instantiate(Skill_No3_Arrival_Prefab, Player_Move_Obj.transform.position, Player_Move_Obj.transform.rotation);
			Player_Move_Obj.GetComponent<Entire_Player_Move>().Path_Advance = Path_Advance;
			Player_Move_Obj.GetComponent<Entire_Player_Move>().Path_Backward = Path_Backward;
			SKill_CoolDown = Skill_Index;
			if(SKill_CoolDown<1)
			{
				SKill_CoolDown = 1;
			}
		}
	}
	void Skill4_Method()
	{
		Skill_Barrier_RefScript.Barrier_Repair_Method();
		Skill_Instantiate = Instantiate(Skill_No4_Prefab, Player_HpObj.transform.position, Player_HpObj.transform.rotation) as GameObject;
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Player_HpObj.transform;
	}
	void Skill5_Method()
	{
		Player_Hpbar_Script.Understanding_Index = 100;										//Set the value of understanding to 100%
		Player_Hpbar_Script.Player_Defense = 1.0f;												//Set the value of damage reduction to 0%
		// The coroutine restores both values after Skill_Index seconds, matching the effect's
		// Sustainment_Time set below.
		StartCoroutine(Skill5_DelayTime());
		Skill_Instantiate = Instantiate(Skill_No5_Prefab, Player_HpObj.transform.position, Player_HpObj.transform.rotation) as GameObject;
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Target_Trans = Player_HpObj.transform;
		Skill_Instantiate.GetComponent<Boss_SkillEffect_Script>().Sustainment_Time = Skill_Index;
	}
	IEnumerator Skill5_DelayTime()
	{
		yield return new WaitForSeconds(Skill_Index);
		Player_Hpbar_Script.Understanding_Index = PlayerPrefs.GetInt("Understanding Value");			//Resume original
		// This simplifies to 1 / (0.01 × D + 1), where D is armor plus value defense. D = 100
		// gives 0.5; D = 0 gives 1.
		Player_Hpbar_Script.Player_Defense = 1 - (1-1/(0.01f*((PlayerPrefs.GetInt("KillBoss2_Armor_Defense")+PlayerPrefs.GetInt("KillBoss2_Value_Defense"))) + 1));			//Restore the initial player's damage reduction rate
	}
	/// <summary>
	/// Works the same way as Potion_CollDown_Method: drains the fill, then re-enables the skill and
	/// clears Skill_Time.
	/// </summary>
	void Skill_CollDown_Method()
	{
		if (Skill_CoolTime > Time.timeSinceLevelLoad)
		{
			Skill_Controll.fillAmount = (Skill_CoolTime - Time.timeSinceLevelLoad)*Skill_CoolTime_Max;
		}
		else if (Skill_CoolTime <= Time.timeSinceLevelLoad)
		{
			Player_Skill_ani.SetBool("Skill_EnAble", true);
			Skill_Bool = true;
			Skill_Time = null;
		}
	}
//################################################################################################################

	public static int Combo_Number;
	/// <summary>
	/// The last Combo_Number seen, so a change can be detected each frame.
	/// </summary>
	int Combo_NumberCopy; 			//Combination Number Copy
	public GameObject Combo_NumObj;
	public Text Combo_NumText;
	/// <summary>
	/// Seconds without a change before the combo resets.
	/// </summary>
	float Combo_Rate = 1.9f;
	float Combo_Time ;
	public static int Combo_AddDamage;
	int Combo_AddDamage_Val;
	/// <summary>
	/// Longest streak; it is never reset here.
	/// </summary>
	public int Combo_Max;			//counting the largest combination
	/// <summary>
	/// Counts detected changes in the current streak, not the combo value itself.
	/// </summary>
	int Combo_Max_Copy;
	/// <summary>
	/// Each detected change adds one to the streak and pushes the 1.9 s deadline forward. Every
	/// multiple of ten adds the bonus, for example reaching 10 and then 20 with bonus 4 gives 8.
	/// When the reset to 0 is noticed on the next frame, 0 % 10 is 0 and one change is counted, but
	/// the zero branch below clears both again in that same frame.
	/// </summary>
	void Combo_Text_Method()
	{
		if(Combo_NumberCopy != Combo_Number)
		{
			Combo_NumberCopy = Combo_Number;
			if( Combo_NumberCopy % 10 == 0)
			{
				Combo_AddDamage = Combo_AddDamage + Combo_AddDamage_Val;
			}
			Combo_Max_Copy ++;
			//Max Combo Decision
			if(Combo_Max < Combo_Max_Copy)
			{
				Combo_Max = Combo_Max_Copy;
			}
			Combo_NumText.text = Combo_Number.ToString();
			
			Combo_Time = Time.timeSinceLevelLoad + Combo_Rate;
		}
		else if(Combo_Time <= Time.timeSinceLevelLoad && Combo_Number !=0)
		{
			Combo_Number = 0;
		}
		
		if(Combo_Number>0)
		{
			Combo_NumObj.SetActive(true);
		}
		else if(Combo_Number==0)
		{
			Combo_AddDamage = 0;
			Combo_Max_Copy = 0;
			Combo_NumObj.SetActive(false);
		}
	}



//----
//############################################################################################################################################################################
	Vector4 hexColor( float r, float g, float b, float a )
	{
		// Maps 0–255 components to 0–1. Example: (255, 128, 0, 255) becomes (1, about 0.502, 0,
		// 1).
		return new Vector4( r/255.0f, g/255.0f, b/255.0f, a/255.0f );
	}
}
