/*
 * Builds the end-of-battle result screen and the card reward that follows it. Start runs once: it
 * reads the outcome and the fight records from the battle scripts, computes a score, a rank and a
 * gold payout, and adds lifetime counters and the gold to PlayerPrefs. UI buttons drive the rest.
 * Main_Move either leaves the scene or swaps the result box for a reward box, where three slots
 * are filled at random and shuffled. Reward_Gain_Action pays out the chosen slot, and
 * Reward_Chance_Check with Reward_Chance_Plus trades 10 Dia for one more chance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class PlayReward : MonoBehaviour {

	public int Stage_Number;

	public GameObject Result_Box;
	public Image ResultBoxImage;
	public Image ResultTextImage;
	public Sprite[] ResultBoxSprite = new Sprite[2];
	public Sprite[] ResultTextSprite = new Sprite[2];
	public Enemy_Hpbar_Script[] Enemy_Total_Damage;

	public Image Original_Boss_Picture;
	public Image Boss_Picture;
	public Text Original_Boss_Name;
	public Text Boss_Name;
	public GameObject Star_Obj;
	public Text Star_Text;
	public GameObject Clear_CutOjb;

	private int Record_Value_1;
	private int Record_Value_2;
	private int Record_Value_3;
	public Text[] Record_Text_Array = new Text[3];
	public Text Record_Text_1;
	public Text Record_Text_2;
	public Text Record_Text_3;

	private int PlayTotal_Score;
	public Image Result_RankSprite;
	public Sprite[] Rank_Sprite = new Sprite[6];
	public Text Result_Gold_Text;
	public Text Result_BonusGold_Text;
	public Text Touch_ResultMent_Text;

	public Animator Result_Box_ani;
	public GameObject Reward_Box;
	/// <summary>
	/// Reward slots; the filling, shuffling and claiming code indexes entries 0 to 2, so the list
	/// needs at least three.
	/// </summary>
	public List <GameObject> allSlots_Base;
	
	public GameObject Sword_Item;
	public GameObject Shield_Item;
	public GameObject Armor_Item;
	public GameObject Potion_Item;
	public GameObject Gold_Item;
	public GameObject Dia_Item;
	
	/// <summary>
	/// Amounts drawn while the reward slots are filled. All three slots share these fields, so a
	/// later draw of the same kind overwrites an earlier one, and Reward_Gain_Action pays whatever
	/// value was stored last.
	/// </summary>
	[HideInInspector] public int Max_Potion_Value;
	[HideInInspector] public int Max_Gold_Value;
	[HideInInspector] public int Max_Dia_Value;

	/// <summary>
	/// Reward_Item picks the grade by index into this array, so only indexes 0 to 2 can be
	/// produced.
	/// </summary>
	[HideInInspector] string [] Random_Grade = {"Common", "Rare", "Unique"};
	[HideInInspector] string [] Random_Type = {"Sword", "Shield", "Armor"};
	public GameObject Item_Create_Prefab;
	
	/// <summary>
	/// Index into allSlots_Base that Reward_Gain_Action pays out; it is set from outside this
	/// class.
	/// </summary>
	[HideInInspector] public int Current_Slot;

	/// <summary>
	/// Start sets these to 1 and 2 on a victory and to 0 and 0 on a loss; Main_Move compares both
	/// before it opens the reward box.
	/// </summary>
	[HideInInspector] public int Reward_Chance_Time;
	[HideInInspector] public int Rewrd_Chance_Limit;
	public GameObject Touch_Limit;
	public GameObject OneMore_Dia;
	public Text Touch_RewardMent_Text;
	public Text Onemore_Text;
	
	public PlayManager PlayManager;
	public PlayEtc_Pot_Com_Ski_Script PlayEtc_Pot_Com_Ski_Script;
	public Player_Hpbar_Script Player_Hpbar_Script;

	/// <summary>
	/// Final gold after the difficulty, rank, "More Value" and ad bonuses; the gold reward card
	/// pays a percentage of it.
	/// </summary>
	private int Total_RewardGold;

	/// <summary>
	/// Added to the upper bound of the item-grade roll, so a higher stored value widens the roll
	/// toward Rare and Unique. PlayerPrefs.GetInt returns 0 when the key is absent.
	/// </summary>
	private int Lucky_dream_Index;

	public GameObject Popup_Obj;
	public GameObject Purchase_Popup;
	public GameObject Notice_Popup;
	public Text Purchase_Text;
	public Text Notice_Text;

	public GameObject Door_Obj;
	public Animator Door_Ani;
	public Text Loading_Text;

	public AudioClip Star_Sound;
	public AudioClip Reward_Card_Shuffle_Sound;
	public AudioClip Reward_Card_Select_Sound;
	public AudioClip Entire_Button_Sound;

	void Start () {
		Lucky_dream_Index = PlayerPrefs.GetInt("Lucky dream Value");

		if(PlayManager.Game_Victory == true)
		{
			Clear_CutOjb.SetActive(true);
			ResultBoxImage.sprite = ResultBoxSprite[0];
			ResultTextImage.sprite = ResultTextSprite[0];
			Touch_ResultMent_Text.font = Json_Translation_Script.Return_Font("Code");
			Touch_ResultMent_Text.text = Json_Translation_Script.Translation_Play_Base(3);
			Reward_Chance_Time = 1;
			Rewrd_Chance_Limit = 2;

			// A zero means this stage and difficulty pair has not been cleared before (an absent
			// key reads as 0). The star animation and the highest-stage record run only on that
			// first clear.
			if(PlayerPrefs.GetInt(Stage_Number.ToString() + PlayManager.Stage_Level + "Clear") == 0)
			{
				PlayerPrefs.SetInt(Stage_Number + PlayManager.Stage_Level + "Clear", 1);

				// Keeps the highest stage number cleared so far; a replay of a lower stage leaves
				// it alone.
				if(Stage_Number > PlayerPrefs.GetInt("KillBoss2_ClearStage"))
				{
					PlayerPrefs.SetInt("KillBoss2_ClearStage", Stage_Number);
				}

				// Stage 0 never starts the star coroutine, so it never awards a star.
				if(Stage_Number != 0)
				{
					StartCoroutine(Star_DelayTime());
				}
			}

			if(PlayManager.Stage_Level == "Easy")
			{
				PlayerPrefs.SetInt("KillBoss2_Etc_2", PlayerPrefs.GetInt("KillBoss2_Etc_2") + 1);
			}
			else if(PlayManager.Stage_Level == "Hard")
			{
				PlayerPrefs.SetInt("KillBoss2_Etc_3", PlayerPrefs.GetInt("KillBoss2_Etc_3") + 1);
			}
		}
		else if(PlayManager.Game_Lose == true)
		{
			ResultTextImage.sprite = ResultTextSprite[1];
			ResultBoxImage.sprite = ResultBoxSprite[1];
			Touch_ResultMent_Text.font = Json_Translation_Script.Return_Font("Code");
			Touch_ResultMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
			Reward_Chance_Time = 0;
			Rewrd_Chance_Limit = 0;

			PlayerPrefs.SetInt("KillBoss2_Etc_4", PlayerPrefs.GetInt("KillBoss2_Etc_4") + 1);
		}

		Boss_Picture.sprite = Original_Boss_Picture.sprite;
		Boss_Name.text = Original_Boss_Name.text;

		// Fills the three record labels from translation entries 0 to 2; Record_Text_Array must
		// hold at least three Text components.
		for(int i = 0; i < 3; i++)
		{
			Record_Text_Array[i].font = Json_Translation_Script.Return_Font("Code");
			Record_Text_Array[i].text = Json_Translation_Script.Translation_Play_Base(i);
		}

		Record_Value_1 = PlayManager.PlayTime_Val;
		Record_Value_2 = Player_Hpbar_Script.Damage_Number;
		Record_Value_3 = PlayEtc_Pot_Com_Ski_Script.Combo_Max;
		
		// Stores the best combo across all battles, so only a new maximum is written.
		if(PlayEtc_Pot_Com_Ski_Script.Combo_Max > PlayerPrefs.GetInt("KillBoss2_Fight_5"))
		{
			PlayerPrefs.SetInt("KillBoss2_Fight_5", PlayEtc_Pot_Com_Ski_Script.Combo_Max);
		}

		Record_Text_1.text = Record_Value_1.ToString();
		Record_Text_2.text = Record_Value_2.ToString();
		Record_Text_3.text = Record_Value_3.ToString();

		if(Stage_Number != 0)
		{
			// The score is boss max health divided by (player damage taken amount plus stage^1.9),
			// plus combo/25, playtime/50 and half the revive count, each truncated. For example,
			// max health 2000, damage amount 50 and stage 5 give 2000/(50+21.28)≈28, combo 100
			// adds 4, playtime 120 adds 2 and one revive adds 0, for 34.
			PlayTotal_Score = (int)((Enemy_Total_Damage[0].Health_MaxVal) / (Player_Hpbar_Script.Damage_Amount + Mathf.Pow (Stage_Number, 1.9f))) 
			+ (PlayEtc_Pot_Com_Ski_Script.Combo_Max / 25) 
				+ (PlayManager.PlayTime_Val / 50)
				+ (int)((PlayManager.Revive_Number * 0.5f));
		}
		else if(Stage_Number == 0)
		{
			// Stage 0 gets a fixed score of 25, which lands in the top rank. Stage_Gold stays 0
			// for stage 0, so the gold total there is 0.
			PlayTotal_Score = 25;
		}

		// A loss zeroes the score before the difficulty multiplier, so it stays 0.
		if(PlayManager.Game_Lose == true)
		{
			PlayTotal_Score = 0;
		}

		float Max_Gold = 0;
		float Stage_Gold = 0;
		// Easy multiplies the score by 1.5 and Normal by 1.8; Hard adds nothing to the score but
		// triples the base gold. At stage 10, stage^1.8 + stage*5 ≈ 63.1 + 50 = 113.1, so Normal
		// gives ≈203.6 and Hard ≈339.3. A score of 16 becomes 24 on Easy (second rank) and 28 on
		// Normal (top rank).
		if(PlayManager.Stage_Level == "Easy")
		{
			PlayTotal_Score += (int)(PlayTotal_Score * 0.5f);
			Stage_Gold = Mathf.Pow (Stage_Number, 1.8f) + (Stage_Number * 5);
		}
		else if(PlayManager.Stage_Level == "Normal")
		{
			PlayTotal_Score += (int)(PlayTotal_Score * 0.8f);
			Stage_Gold = (Mathf.Pow (Stage_Number, 1.8f) + (Stage_Number * 5)) * 1.8f;
		}
		else if(PlayManager.Stage_Level == "Hard")
		{
			Stage_Gold = (Mathf.Pow (Stage_Number, 1.8f) + (Stage_Number * 5)) * 3.0f;
		}

		// Rank sprite index and gold multiplier by score: 25 or more gives 0 and 2.5x, 22–24 gives
		// 1 and 1.8x, 18–21 gives 2 and 1.3x, 13–17 gives 3 and 1.0x, and below 13 gives 4 and
		// 0.8x.
		if(PlayTotal_Score >= 25)
		{
			Result_RankSprite.sprite = Rank_Sprite[0];
			Max_Gold = Stage_Gold * 2.5f;

			PlayerPrefs.SetInt("KillBoss2_Etc_7", PlayerPrefs.GetInt("KillBoss2_Etc_7") + 1);
		}
		else if(PlayTotal_Score >= 22 && PlayTotal_Score < 25)
		{
			Result_RankSprite.sprite = Rank_Sprite[1];
			Max_Gold = Stage_Gold * 1.8f;

			PlayerPrefs.SetInt("KillBoss2_Etc_6", PlayerPrefs.GetInt("KillBoss2_Etc_6") + 1);
		}
		else if(PlayTotal_Score >= 18 && PlayTotal_Score < 22)
		{
			Result_RankSprite.sprite = Rank_Sprite[2];
			Max_Gold = Stage_Gold * 1.3f;
		}
		else if(PlayTotal_Score >= 13 && PlayTotal_Score < 18)
		{
			Result_RankSprite.sprite = Rank_Sprite[3];
			Max_Gold = Stage_Gold * 1.0f;
		}
		else if(PlayTotal_Score < 13)
		{
			Result_RankSprite.sprite = Rank_Sprite[4];
			Max_Gold = Stage_Gold * 0.8f;
			PlayerPrefs.SetInt("KillBoss2_Etc_5", PlayerPrefs.GetInt("KillBoss2_Etc_5") + 1);
		}

		// A loss always ends with the last rank sprite and no base gold, whatever the score chain
		// chose.
		if(PlayManager.Game_Lose == true)
		{
			Result_RankSprite.sprite = Rank_Sprite[5];
			Max_Gold = 0;
		}

		float Percentage_Function = 0;
		float Temp_Hp = 0;
		float Percentage_Value = 0;
		float Percentage = 0;

		// Temp_Hp sums the health removed from every enemy bar, and Percentage_Value sums one
		// minus current over max health for each bar. Averaged at the next step, this makes a bar
		// at 0 health count as 1.
		for(int i = 0; i < Enemy_Total_Damage.Length; i++)
		{
			float Temp_Percentage = 0;

			Temp_Hp+= (Enemy_Total_Damage[i].Health_MaxVal - Enemy_Total_Damage[i].Health_CurrentVal);
			Temp_Percentage = 1.0f - (Enemy_Total_Damage[i].Health_CurrentVal / Enemy_Total_Damage[i].Health_MaxVal);
			
			Percentage_Value += Temp_Percentage;

		}

		Percentage_Value /= Enemy_Total_Damage.Length;

		// Lifetime totals: damage dealt to enemies, damage amount and barrier amount from the
		// player bar, added on every result.
		PlayerPrefs.SetInt("KillBoss2_Fight_7", PlayerPrefs.GetInt("KillBoss2_Fight_7") + (int)Temp_Hp);
		PlayerPrefs.SetInt("KillBoss2_Fight_8", PlayerPrefs.GetInt("KillBoss2_Fight_8") + Player_Hpbar_Script.Damage_Amount);
		PlayerPrefs.SetInt("KillBoss2_Fight_9", PlayerPrefs.GetInt("KillBoss2_Fight_9") + Player_Hpbar_Script.Barrier_Amount);
		
		// Counts battles in which the player was never hit.
		if(Player_Hpbar_Script.Damage_Number == 0)
		{
			PlayerPrefs.SetInt("KillBoss2_Fight_10", PlayerPrefs.GetInt("KillBoss2_Fight_10") + 1);
		}

		// The damage share adds up to a third of Stage_Gold. With stage 10 on Easy, top rank and
		// every enemy at 0 health: 282.7 + 37.7 = 320.4, so the base is 320. A "More Value" of 10
		// adds (int)32.04 = 32, for 352.
		Percentage_Function = Stage_Gold / 3;
		Percentage = Percentage_Function * Percentage_Value;

		Total_RewardGold = (int)(Max_Gold + Percentage) + (int)((Max_Gold + Percentage) * (PlayerPrefs.GetInt("More Value") * 0.01f));

		Result_Gold_Text.text = Total_RewardGold.ToString();

		// The label shows the base, and the bonus text shows the extra half. Continuing the
		// example, the text reads "+Bonus 176" and the stored total becomes 528.
		if(Main_UnityAds.UnityAds_Effect)
		{
			Result_BonusGold_Text.text = "+Bonus " + ((int)(Total_RewardGold * 0.5f)).ToString();
			Total_RewardGold = (int)(Total_RewardGold * 1.5f);
		}
		else if(!Main_UnityAds.UnityAds_Effect)
		{
			Result_BonusGold_Text.text = string.Empty;
		}

		// The stored gold includes the ad bonus when it applies.
		PlayerPrefs.SetInt("KillBoss2_Gold", PlayerPrefs.GetInt("KillBoss2_Gold") + Total_RewardGold);
	}

	/// <summary>
	/// Runs only after a first clear of a nonzero stage. It shows the star object, then adds one
	/// star to both the total and the remaining star counts, updates the label and plays the sound
	/// before hiding the object.
	/// </summary>
	private IEnumerator Star_DelayTime()
	{
		yield return new WaitForSeconds(2.677f);

		Star_Obj.SetActive(true);

		yield return new WaitForSeconds(2.667f);

		PlayerPrefs.SetInt("KillBoss2_TotalStar", PlayerPrefs.GetInt("KillBoss2_TotalStar") + 1);
		PlayerPrefs.SetInt("KillBoss2_RemainStar", PlayerPrefs.GetInt("KillBoss2_RemainStar") + 1);

		Star_Text.text = PlayerPrefs.GetInt("KillBoss2_TotalStar").ToString() + " Star";

		audio.PlayOneShot(Star_Sound);

		Star_Obj.SetActive(false);
	}

	/// <summary>
	/// Called from the result box. A chance count of 0, which a loss sets, leaves through
	/// PlayManager.Play_Exit. A victory opens the reward box once, because the limit drops from 2
	/// to 1 and a repeated call then matches neither branch.
	/// </summary>
	public void Main_Move()
	{
		if(Reward_Chance_Time == 0)
		{
			Door_Obj.SetActive(true);
			Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(Random.Range(25, 42));
			Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Loading_Text.text = Main_Manager.Loading_Detail_String;

			PlayManager.Play_Exit();
		}
		else if(Reward_Chance_Time == 1 && Rewrd_Chance_Limit == 2)
		{
			Rewrd_Chance_Limit--;
			Result_Box_ani.SetBool("Result_Change", true);
			StartCoroutine(RewardItem_DelayTime());
		}
	}
	
	/// <summary>
	/// Waits for the result box animation, swaps boxes, fills slots 0, 1 and 2 in order, then waits
	/// again before shuffling. The Animator is turned off at the end so it no longer drives the
	/// shuffled slots.
	/// </summary>
	private IEnumerator RewardItem_DelayTime()
	{
		yield return new WaitForSeconds(0.92f);

		Result_Box.SetActive(false);
		Reward_Box.SetActive(true);

		audio.PlayOneShot(Reward_Card_Shuffle_Sound);
				
		allSlots_Base = Reward_Type_Method(allSlots_Base, 0);
		allSlots_Base = Reward_Type_Method(allSlots_Base, 1);
		allSlots_Base = Reward_Type_Method(allSlots_Base, 2);

		yield return new WaitForSeconds(3.0f);
		
		Shuffle_Card();
		Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
		Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(3);

		yield return new WaitForSeconds(1.417f);

		Reward_Box.GetComponent<Animator>().enabled = false;
	}


	/// <summary>
	/// For a nonzero stage the roll is 0–105: 0–50 gives an item (51 of 106), 51–80 gives 1–3
	/// potions (30), 81–100 gives a gold card worth 100–150 percent (20), and 101–105 gives 1–3 Dia
	/// (5). Stage 0 always gives potions.
	/// </summary>
	private List<GameObject> Reward_Type_Method(List<GameObject> Temp_allSlots, int Temp_Index)
	{
		int Random_Value = 0;

		if(Stage_Number != 0)
		{
			Random_Value = Random.Range(0, 106);
			
			if(Random_Value <= 50)
			{
				Temp_allSlots = Reward_Item(Temp_allSlots, Temp_Index);
			}
			else if(Random_Value > 50 && Random_Value <= 80)
			{
				Max_Potion_Value = Random.Range(1, 4);
				
				Temp_allSlots = Reward_Potion(Temp_allSlots, Temp_Index);
			}
			else if(Random_Value > 80 && Random_Value <= 100)
			{
				Max_Gold_Value = Random.Range(100, 151);
				
				Temp_allSlots = Reward_Gold(Temp_allSlots, Temp_Index);
			}
			else if(Random_Value > 100 && Random_Value <= 105)
			{
				Max_Dia_Value = Random.Range(1, 4);
				
				Temp_allSlots = Reward_Dia(Temp_allSlots, Temp_Index);
			}
		}
		else if(Stage_Number == 0)
		{
			Max_Potion_Value = Random.Range(1, 4);
			
			Temp_allSlots = Reward_Potion(Temp_allSlots, Temp_Index);
		}
		
		return Temp_allSlots;
	}

	/// <summary>
	/// The grade roll draws from 0 up to (score*10 + Lucky_dream_Index) - 1. Values up to 200 give
	/// Common, 201–240 give Rare and higher values give Unique. With a score of 27 and no luck, 201
	/// of 270 outcomes are Common, 40 are Rare and 29 are Unique. With a score of 20 or less and no
	/// luck, the result is always Common.
	/// </summary>
	private List<GameObject> Reward_Item(List<GameObject> Temp_allSlots, int Temp_Index)
	{
		int Random_Grade_Value = 0;
		int Random_Type_Value = 0;
	
		// This clamps the shared score field itself; later rolls see the capped value.
		if(PlayTotal_Score > 27)
		{
			PlayTotal_Score = 27;
		}

		Random_Grade_Value = Random.Range(0, (PlayTotal_Score * 10) + (Lucky_dream_Index) ) ;
		
		if(Random_Grade_Value <= 200)
		{
			Random_Grade_Value = 0;
		}
		else if(Random_Grade_Value <= 240)
		{
			Random_Grade_Value = 1;
		}
		else if(Random_Grade_Value > 240)
		{
			Random_Grade_Value = 2;
		}
		
		// The type is picked uniformly from the three entries of Random_Type, and exactly one of
		// the checks below instantiates a matching prefab.
		Random_Type_Value = Random.Range(0, 3);

		GameObject Item_Temp = null;

		if("Sword" == Random_Type[Random_Type_Value])
		{
			Item_Temp = Instantiate(Sword_Item) as GameObject;
		}
		if("Shield" == Random_Type[Random_Type_Value])
		{
			Item_Temp = Instantiate(Shield_Item) as GameObject;
		}
		if("Armor" == Random_Type[Random_Type_Value])
		{
			Item_Temp = Instantiate(Armor_Item) as GameObject;
		}
		
		switch(Random_Grade[Random_Grade_Value])
		{
		case "Common":
		{
			Item_Temp.GetComponent<Item>().Grade = WeaponGrade.Common;
		}
			break;
		case "Rare":
		{
			Item_Temp.GetComponent<Item>().Grade = WeaponGrade.Rare;

			PlayerPrefs.SetInt("KillBoss2_Living_8", PlayerPrefs.GetInt("KillBoss2_Living_8") + 1);
		}
			break;
		case "Unique":
		{
			Item_Temp.GetComponent<Item>().Grade = WeaponGrade.Unique;

			PlayerPrefs.SetInt("KillBoss2_Living_9", PlayerPrefs.GetInt("KillBoss2_Living_9") + 1);
		}
			break;
		case "Legendary":
		{
			Item_Temp.GetComponent<Item>().Grade = WeaponGrade.Legendary;
			PlayerPrefs.SetInt("KillBoss2_Living_10", PlayerPrefs.GetInt("KillBoss2_Living_10") + 1);
		}
			break;
		}
		

		// The slot receives the Item component from the temporary clone, and the clone is then
		// destroyed. The same pattern repeats in the potion, gold and Dia helpers below.
		Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().AddItem(Item_Temp.GetComponent<Item>());

		Destroy(Item_Temp);

		return Temp_allSlots;
	}

	private List<GameObject> Reward_Potion(List<GameObject> Temp_allSlots, int Temp_Index)
	{
		GameObject Potion_Temp = null;
		Potion_Temp = Instantiate(Potion_Item) as GameObject;

		Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().AddItem(Potion_Temp.GetComponent<Item>());

		Destroy(Potion_Temp);
		return Temp_allSlots;
	}

	private List<GameObject> Reward_Gold(List<GameObject> Temp_allSlots, int Temp_Index)
	{
		GameObject Gold_Temp = null;
		Gold_Temp = Instantiate(Gold_Item) as GameObject;

		Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().AddItem(Gold_Temp.GetComponent<Item>());
		
		Destroy(Gold_Temp);

		return Temp_allSlots;
	}

	private List<GameObject> Reward_Dia(List<GameObject> Temp_allSlots, int Temp_Index)
	{
		GameObject Dia_Temp = null;
		Dia_Temp = Instantiate(Dia_Item) as GameObject;

		Temp_allSlots[Temp_Index].GetComponent<Reward_Slot>().AddItem(Dia_Temp.GetComponent<Item>());
		
		Destroy(Dia_Temp);

		return Temp_allSlots;
	}
	
	/// <summary>
	/// Writes each non-empty slot as "index-Name-Type-Grade;" into one string under "content_Shop";
	/// when no slot holds an item, an empty string is stored.
	/// </summary>
	public void SaveInventory()
	{
		string StringValue = string.Empty;
		
		for(int i = 0; i < allSlots_Base.Count; i++)
		{
			if(!allSlots_Base[i].GetComponent<Shop_Slot>().IsEmpty)
			{
				StringValue += i + "-" +
					allSlots_Base[i].GetComponent<Shop_Slot>().CurrentItem.Name.ToString() + "-" +
						allSlots_Base[i].GetComponent<Shop_Slot>().CurrentItem.Type.ToString() + "-" +
						allSlots_Base[i].GetComponent<Shop_Slot>().CurrentItem.Grade.ToString() + ";";
			}
		}
		
		PlayerPrefs.SetString("content_Shop", StringValue);
	}

	/// <summary>
	/// Takes the three items out of the slots and puts them back in one of the six orderings of
	/// three, each with a 1/6 chance. Case 0 keeps the original order.
	/// </summary>
	private void Shuffle_Card()
	{
		Item [] TempItem = new Item[3];

		TempItem[0] = allSlots_Base[0].GetComponent<Reward_Slot>().CurrentItem;
		TempItem[1] = allSlots_Base[1].GetComponent<Reward_Slot>().CurrentItem;
		TempItem[2] = allSlots_Base[2].GetComponent<Reward_Slot>().CurrentItem;

		allSlots_Base[0].GetComponent<Reward_Slot>().ClearSlot();
		allSlots_Base[1].GetComponent<Reward_Slot>().ClearSlot();
		allSlots_Base[2].GetComponent<Reward_Slot>().ClearSlot();

		int Random_Value = Random.Range(0, 6);

		if(Random_Value == 0)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
		}
		else if(Random_Value == 1)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
		}
		else if(Random_Value == 2)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
		}
		else if(Random_Value == 3)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
		}
		else if(Random_Value == 4)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
		}
		else if(Random_Value == 5)
		{
			allSlots_Base[0].GetComponent<Reward_Slot>().AddItem(TempItem[2]);
			allSlots_Base[1].GetComponent<Reward_Slot>().AddItem(TempItem[1]);
			allSlots_Base[2].GetComponent<Reward_Slot>().AddItem(TempItem[0]);
		}
	}
	
	/// <summary>
	/// Pays the slot at Current_Slot. Sword, Shield and Armor go to Item_PlaceEmpty under their own
	/// storage key. An "Etc" card pays by its Etc value, using the last drawn potion, gold or Dia
	/// amount.
	/// </summary>
	public void Reward_Gain_Action()
	{
		audio.PlayOneShot(Reward_Card_Select_Sound);

		Reward_Slot temp_SelectItem = allSlots_Base[Current_Slot].GetComponent<Reward_Slot>();
		Item_Create temp_ItemCreate = Item_Create_Prefab.GetComponent<Item_Create>();

		if(!temp_SelectItem.IsEmpty)
		{
			if(temp_SelectItem.CurrentItem.Type.ToString() == "Sword")
			{
				temp_ItemCreate.Item_PlaceEmpty("content_Sword", 
				                                temp_SelectItem.CurrentItem.Name.ToString(), 
				                                temp_SelectItem.CurrentItem.Type.ToString(), 
				                                temp_SelectItem.CurrentItem.Grade.ToString());
			}
			else if(temp_SelectItem.CurrentItem.Type.ToString() == "Shield")
			{
				temp_ItemCreate.Item_PlaceEmpty("content_Shield", 
				                                temp_SelectItem.CurrentItem.Name.ToString(), 
				                                temp_SelectItem.CurrentItem.Type.ToString(), 
				                                temp_SelectItem.CurrentItem.Grade.ToString());
			}
			else if(temp_SelectItem.CurrentItem.Type.ToString() == "Armor")
			{
				temp_ItemCreate.Item_PlaceEmpty("content_Armor", 
				                                temp_SelectItem.CurrentItem.Name.ToString(), 
				                                temp_SelectItem.CurrentItem.Type.ToString(), 
				                                temp_SelectItem.CurrentItem.Grade.ToString());
			}
			else if(temp_SelectItem.CurrentItem.Type.ToString() == "Etc")
			{
				if(temp_SelectItem.CurrentItem.Etc.ToString() == "Potion")
				{
					PlayerPrefs.SetInt("KillBoss2_Potion_Number", 
					                   PlayerPrefs.GetInt("KillBoss2_Potion_Number") + Max_Potion_Value);
				}
				else if(temp_SelectItem.CurrentItem.Etc.ToString() == "Gold")
				{
					// The gold card pays Max_Gold_Value percent of Total_RewardGold, the ad bonus
					// included. For example, 120 and 528 give (int)633.6 = 633.
					PlayerPrefs.SetInt("KillBoss2_Gold", 
					                   PlayerPrefs.GetInt("KillBoss2_Gold") + (int)(Max_Gold_Value * 0.01f * Total_RewardGold));
				}
				else if(temp_SelectItem.CurrentItem.Etc.ToString() == "Dia")
				{
					PlayerPrefs.SetInt("KillBoss2_Dia", 
					                   PlayerPrefs.GetInt("KillBoss2_Dia") + Max_Dia_Value);
				}
			}
		}
	}
	
	public void Touch_Limit_On()
	{
		Touch_Limit.SetActive(true);
		Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
		Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
	}

	/// <summary>
	/// With fewer than 10 Dia only a notice opens. Otherwise the purchase popup opens and its Buy
	/// button is rewired; listeners are cleared first so repeated opens do not stack handlers and
	/// charge more than once per click.
	/// </summary>
	public void Reward_Chance_Check()
	{
		audio.PlayOneShot(Entire_Button_Sound);

		int Temp_Dia = PlayerPrefs.GetInt("KillBoss2_Dia");

		if(Temp_Dia < 10)
		{
			Popup_Obj.SetActive(true);
			Notice_Popup.SetActive(true);

			Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Notice_Text.text = Json_Translation_Script.Translation_Play_Base(7);
		}
		else if(Temp_Dia >= 10)
		{
			Popup_Obj.SetActive(true);
			Purchase_Popup.SetActive(true);

			Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo");
			Purchase_Text.text = Json_Translation_Script.Translation_Play_Base(6);

			Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
			Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.AddListener(delegate {Reward_Chance_Plus();});
		}
	}

	/// <summary>
	/// Spends 10 Dia, adds one reward chance, hides the extra-chance and touch-limit overlays and
	/// counts the purchase.
	/// </summary>
	private void Reward_Chance_Plus()
	{
		PlayerPrefs.SetInt("KillBoss2_Dia", PlayerPrefs.GetInt("KillBoss2_Dia") - 10);

		Reward_Chance_Time++;
		
		Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
		Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(5);
		
		OneMore_Dia.SetActive(false);
		Touch_Limit.SetActive(false);
		
		PlayerPrefs.SetInt("KillBoss2_Etc_9", PlayerPrefs.GetInt("KillBoss2_Etc_9") + 1);
	}
}
