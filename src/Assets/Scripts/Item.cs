/*
 * Holds one weapon, shield or armor entry. Item_Value_Keyin derives its per-grade stats, weights
 * and gold prices from the common-grade stats and the ordinal of Name. Other methods fetch its
 * grade, pocket, name and detail text from Json_Translation_Script.Translation_Inven by computing
 * an index. The cost getters and the *_Caculation methods only read the per-grade fields selected
 * by Grade, so they report whatever those fields held at the last Item_Value_Keyin call, or their
 * serialized values if it never ran. The gold changes go to the Profile_Panel component found in
 * the scene on every call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour
{
    public WeaponGrade Grade;
    public WeaponType Type;
    public WeaponSort Sort;
    public WeaponName Name;
    public Etc_Type Etc;
    public int Clear_Min_Stage;
    public Sprite spriteNeutral;

    public string Stage_1, Stage_2, Stage_3;
    public int Hammer;
    /// <summary>
    /// Per-grade multipliers applied to Common_Stat_1 and Common_Stat_2. They are only written
    /// inside Item_Value_Keyin, so a Type/Sort pair it does not match keeps the previous values,
    /// which are zero on a fresh component.
    /// </summary>
    private float Stat_1_Rare_Value, Stat_1_Unique_Value, Stat_1_Legendary_Value;
    private float Stat_2_Rare_Value, Stat_2_Unique_Value, Stat_2_Legendary_Value;
    public int Common_Stat_1, Rare_Stat_1, Unique_Stat_1, Legendary_Stat_1;
    public int Common_Stat_2, Rare_Stat_2, Unique_Stat_2, Legendary_Stat_2;
    public int Common_Weight, Rare_Weight, Unique_Weight, Legendary_Weight;
    /// <summary>
    /// Price unit for every gold field; it depends only on the ordinal of Name.
    /// </summary>
    private float Base_Cost;
    public int Common_BuyGold, Common_SellGold, Common_CombinationGold, Common_ReinforceGold;
    public int Rare_BuyGold, Rare_SellGold, Rare_CombinationGold, Rare_ReinforceGold;
    public int Unique_BuyGold, Unique_SellGold, Unique_CombinationGold, Unique_ReinforceGold;
    public int Legendary_BuyGold, Legendary_SellGold, Legendary_CombinationGold, Legendary_ReinforceGold;
    public string Item_Grade;
    public string Item_Name;
    public string Item_Detail;
    public string Pocket_Name;

    public Item() { }

    /// <summary>
    /// Chooses multipliers by Type and then Sort (Armor ignores Sort), then overwrites every
    /// Rare/Unique/Legendary stat, weight and all sixteen gold fields. Call it after Type, Sort,
    /// Name, Common_Stat_1/2 and Common_Weight are set.
    /// </summary>
    public void Item_Value_Keyin()
    {
        if(Type == WeaponType.Sword)
        {
            if(Sort == WeaponSort.Sword)
            {
                Stat_1_Rare_Value = 1.1f;               Stat_2_Rare_Value = 0.94f;
                Stat_1_Unique_Value = 1.2f;             Stat_2_Unique_Value = 0.88f;
                Stat_1_Legendary_Value = 1.3f;          Stat_2_Legendary_Value = 0.80f;
            }
            else if(Sort == WeaponSort.Spear)
            {
                Stat_1_Rare_Value = 1.0f;               Stat_2_Rare_Value = 0.94f;
                Stat_1_Unique_Value = 1.0f;             Stat_2_Unique_Value = 0.82f;
                Stat_1_Legendary_Value = 1.0f;          Stat_2_Legendary_Value = 0.68f;
            }
            else if(Sort == WeaponSort.Ax)
            {
                Stat_1_Rare_Value = 1.15f;              Stat_2_Rare_Value = 1.0f;
                Stat_1_Unique_Value = 1.32f;            Stat_2_Unique_Value = 1.0f;
                Stat_1_Legendary_Value = 1.52f;         Stat_2_Legendary_Value = 1.0f;
            }
        }
        else if(Type == WeaponType.Shield)
        {
            if(Sort == WeaponSort.Sword)
            {
                Stat_1_Rare_Value = 1.2f;               Stat_2_Rare_Value = 1.2f;
                Stat_1_Unique_Value = 1.44f;            Stat_2_Unique_Value = 1.44f;
                Stat_1_Legendary_Value = 1.73f;         Stat_2_Legendary_Value = 1.73f;
            }
            else if(Sort == WeaponSort.Spear)
            {
                Stat_1_Rare_Value = 1.0f;               Stat_2_Rare_Value = 1.30f;
                Stat_1_Unique_Value = 1.0f;             Stat_2_Unique_Value = 1.69f;
                Stat_1_Legendary_Value = 1.0f;          Stat_2_Legendary_Value = 2.20f;
            }
            else if(Sort == WeaponSort.Ax)
            {
                Stat_1_Rare_Value = 1.3f;               Stat_2_Rare_Value = 1.0f;
                Stat_1_Unique_Value = 1.69f;            Stat_2_Unique_Value = 1.0f;
                Stat_1_Legendary_Value = 2.2f;          Stat_2_Legendary_Value = 1.0f;
            }
        }
        else if(Type == WeaponType.Armor)
        {
            Stat_1_Rare_Value = 1.1f;                   Stat_2_Rare_Value = 1.1f;
            Stat_1_Unique_Value = 1.21f;                Stat_2_Unique_Value = 1.21f;
            Stat_1_Legendary_Value = 1.33f;             Stat_2_Legendary_Value = 1.33f;
        }

        // The int casts truncate toward zero. For a Sword-type Sword with Common_Stat_2 = 10, Rare
        // gives 10 * 0.94 = 9.39…, so 9, and Legendary gives 10 * 0.80, so 8.
        Rare_Stat_1 = (int)(Common_Stat_1 * Stat_1_Rare_Value);                                     Rare_Stat_2 = (int)(Common_Stat_2 * Stat_2_Rare_Value);
        Unique_Stat_1 = (int)(Common_Stat_1 * Stat_1_Unique_Value);                                 Unique_Stat_2 = (int)(Common_Stat_2 * Stat_2_Unique_Value);
        Legendary_Stat_1 = (int)(Common_Stat_1 * Stat_1_Legendary_Value);                           Legendary_Stat_2 = (int)(Common_Stat_2 * Stat_2_Legendary_Value);

        // Weight does not change with grade: all four tiers copy Common_Weight.
        Legendary_Weight = Unique_Weight = Rare_Weight = Common_Weight;
        
        // With n = ordinal of Name + 1, the cost is n^(sqrt(n)/8) + n^3 + 50n. For ordinal 0, n =
        // 1 and the cost is 1 + 1 + 50 = 52. For ordinal 3, n = 4 and the cost is 4^0.25 + 64 +
        // 200 ≈ 265.41.
        Base_Cost = Mathf.Pow((int)(Name + 1), Mathf.Sqrt((int)(Name + 1)) / 8) + Mathf.Pow((int)(Name + 1), 3) + ((int)(Name + 1)) * 50;
        
        // Each price is Base_Cost × grade factor × action factor. The grade factors are 1, 2, 3.5
        // and 5; the action factors are buy 5, sell 0.5, combination 2.5 and reinforce 2. With
        // Base_Cost 52, Common buy is 260, sell 26, combination 130 and reinforce 104, and
        // Legendary buy is 52 * 5 * 5 = 1300. Each result is truncated separately.
        Common_BuyGold = (int)(Base_Cost * 5f);                                                     
        Common_SellGold = (int)(Base_Cost * 0.5f);                                                  Common_CombinationGold = (int)(Base_Cost * 2.5f);                                                         Common_ReinforceGold = (int)(Base_Cost * 2f);
        
        Rare_BuyGold = (int)(Base_Cost * 2 * 5f);
        Rare_SellGold = (int)(Base_Cost * 2 * 0.5f);                                                Rare_CombinationGold = (int)(Base_Cost * 2 * 2.5f);                                                       Rare_ReinforceGold = (int)(Base_Cost * 2 * 2f);

        Unique_BuyGold = (int)(Base_Cost * 3.5f * 5f);
        Unique_SellGold = (int)(Base_Cost * 3.5f * 0.5f);                                           Unique_CombinationGold = (int)(Base_Cost * 3.5f * 2.5f);                                                  Unique_ReinforceGold = (int)(Base_Cost * 3.5f * 2f);

        Legendary_BuyGold = (int)(Base_Cost * 5f * 5f);
        Legendary_SellGold = (int)(Base_Cost * 5f * 0.5f);                                          Legendary_CombinationGold = (int)(Base_Cost * 5f * 2.5f);                                                 Legendary_ReinforceGold = (int)(Base_Cost * 5f * 2f);
    }

    /// <summary>
    /// The translation index is the grade ordinal plus 23. The text is also cached in Item_Grade.
    /// </summary>
    public string Item_Grade_Return(WeaponGrade Temp_Grade)
    {
        Item_Grade = Json_Translation_Script.Translation_Inven((int)Temp_Grade + 23);
        
        return Item_Grade;
    }

    public string Pocket_Name_Return(Etc_Type Temp_Etc)
    {
        // The index is the Etc ordinal minus 1 plus 28, so an Etc value with ordinal 1 reads entry
        // 28. The result is also stored in Pocket_Name.
        Pocket_Name = Json_Translation_Script.Translation_Inven((int)Temp_Etc - 1 + 28);
        
        return Pocket_Name;
    }

    /// <summary>
    /// For ordinals up to 23, the index is the Type base plus twice the ordinal: Sword starts at
    /// 31, Shield at 77 and Armor at 123. For example, a Shield with ordinal 3 reads 77 + 6 = 83.
    /// Ordinals above 23 give "-". Any other Type leaves Item_Name unchanged and returns its
    /// previous value.
    /// </summary>
    public string Item_Name_Return(WeaponType Temp_Type, WeaponName Temp_Name)
    {
        if((int)Temp_Name <= 23)
        {
            if(Temp_Type == WeaponType.Sword)
            {
                int i = 31;
                
                // This loop adds 2 once per ordinal step, so it equals i += 2 * ordinal.
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Name = Json_Translation_Script.Translation_Inven(i);
            }
            
            else if(Temp_Type == WeaponType.Shield)
            {
                int i = 31 + 46;
                
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Name = Json_Translation_Script.Translation_Inven(i);
            }
            
            else if(Temp_Type == WeaponType.Armor)
            {
                int i = 31 + 46 + 46;
                
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Name = Json_Translation_Script.Translation_Inven(i);
            }
        }
        
        else if((int)Temp_Name > 23)
            Item_Name = "-";
        
        return Item_Name;
    }

    /// <summary>
    /// Uses the same layout as Item_Name_Return with every base one higher (32, 78, 124). The
    /// detail text for a given Type and Name therefore sits right after its name entry; a Sword
    /// with ordinal 0 uses 31 for its name and 32 for its detail.
    /// </summary>
    public string Item_Detail_Return(WeaponType Temp_Type, WeaponName Temp_Name)
    {
        if((int)Temp_Name <= 23)
        {
            if(Temp_Type == WeaponType.Sword)
            {
                int i = 32;
                
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Detail = Json_Translation_Script.Translation_Inven(i);
            }
            
            else if(Temp_Type == WeaponType.Shield)
            {
                int i = 32 + 46;
                
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Detail = Json_Translation_Script.Translation_Inven(i);
            }
            
            else if(Temp_Type == WeaponType.Armor)
            {
                int i = 32 + 46 + 46;
                
                for(int j = 0; j < (int)Temp_Name; j++)
                    i += 2;
                
                Item_Detail = Json_Translation_Script.Translation_Inven(i);
            }
        }
        
        else if((int)Temp_Name > 23)
            Item_Detail = "-";
        
        return Item_Detail;
    }

    /// <summary>
    /// Subtracts the buy price of the current Grade from the player's gold. A Grade outside the
    /// four handled values changes nothing and skips the Profile_Panel lookup.
    /// </summary>
    public void Buy_Caculation()
    {
        if(Grade == WeaponGrade.Normal)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Common_BuyGold);
        }

        else if(Grade == WeaponGrade.Rare)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Rare_BuyGold);
        }

        else if(Grade == WeaponGrade.Unique)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Unique_BuyGold);
        }

        else if(Grade == WeaponGrade.Legendary)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Legendary_BuyGold);
        }
    }

    /// <summary>
    /// Works like Buy_Caculation but adds the sell price through Entire_Gold_Plus.
    /// </summary>
    public void Sell_Caculation()
    {
        if(Grade == WeaponGrade.Normal)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Plus(Common_SellGold);
        }

        else if(Grade == WeaponGrade.Rare)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Plus(Rare_SellGold);
        }

        else if(Grade == WeaponGrade.Unique)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Plus(Unique_SellGold);
        }

        else if(Grade == WeaponGrade.Legendary)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Plus(Legendary_SellGold);
        }
    }

    /// <summary>
    /// Subtracts the combination price for the current Grade and leaves gold unchanged for any
    /// other Grade.
    /// </summary>
    public void Combination_Caculation()
    {
        if(Grade == WeaponGrade.Normal)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Common_CombinationGold);
        }

        else if(Grade == WeaponGrade.Rare)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Rare_CombinationGold);
        }

        else if(Grade == WeaponGrade.Unique)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Unique_CombinationGold);
        }

        else if(Grade == WeaponGrade.Legendary)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Legendary_CombinationGold);
        }
    }

    /// <summary>
    /// Subtracts the reinforce price for the current Grade and leaves gold unchanged for any other
    /// Grade.
    /// </summary>
    public void Reinforce_Caculation()
    {
        if(Grade == WeaponGrade.Normal)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Common_ReinforceGold);
        }

        else if(Grade == WeaponGrade.Rare)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Rare_ReinforceGold);
        }

        else if(Grade == WeaponGrade.Unique)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Unique_ReinforceGold);
        }

        else if(Grade == WeaponGrade.Legendary)
        {
            Profile_Panel Gold = Profile_Link();
            Gold.Entire_Gold_Minus(Legendary_ReinforceGold);
        }
    }

    /// <summary>
    /// Returns the same amount Buy_Caculation would subtract, without touching gold. It returns 0
    /// when Grade matches none of the four tiers.
    /// </summary>
    public int Buy_Cost_Return()
    {
        int i = 0;

        if(Grade == WeaponGrade.Normal)
            i = Common_BuyGold;
        
        else if(Grade == WeaponGrade.Rare)
            i = Rare_BuyGold;
        
        else if(Grade == WeaponGrade.Unique)
            i = Unique_BuyGold;
        
        else if(Grade == WeaponGrade.Legendary)
            i = Legendary_BuyGold;

        return i;
    }

    /// <summary>
    /// Returns the amount Sell_Caculation would add, or 0 for an unmatched Grade.
    /// </summary>
    public int Sell_Cost_Return()
    {
        int i = 0;

        if(Grade == WeaponGrade.Normal)
            i = Common_SellGold;
        
        else if(Grade == WeaponGrade.Rare)
            i = Rare_SellGold;
        
        else if(Grade == WeaponGrade.Unique)
            i = Unique_SellGold;
        
        else if(Grade == WeaponGrade.Legendary)
            i = Legendary_SellGold;

        return i;
    }

    /// <summary>
    /// Returns the amount Combination_Caculation would subtract, or 0 for an unmatched Grade.
    /// </summary>
    public int Combination_Cost_Return()
    {
        int i = 0;

        if(Grade == WeaponGrade.Normal)
            i = Common_CombinationGold;
        
        else if(Grade == WeaponGrade.Rare)
            i = Rare_CombinationGold;
        
        else if(Grade == WeaponGrade.Unique)
            i = Unique_CombinationGold;
        
        else if(Grade == WeaponGrade.Legendary)
            i = Legendary_CombinationGold;

        return i;
    }

    /// <summary>
    /// Returns the amount Reinforce_Caculation would subtract, or 0 for an unmatched Grade.
    /// </summary>
    public int Reinforce_Cost_Return()
    {
        int i = 0;

        if(Grade == WeaponGrade.Normal)
            i = Common_ReinforceGold;
        
        else if(Grade == WeaponGrade.Rare)
            i = Rare_ReinforceGold;
        
        else if(Grade == WeaponGrade.Unique)
            i = Unique_ReinforceGold;
        
        else if(Grade == WeaponGrade.Legendary)
            i = Legendary_ReinforceGold;

        return i;
    }

    /// <summary>
    /// Every tier holds Common_Weight after Item_Value_Keyin, so this only differs by grade if the
    /// fields were changed elsewhere.
    /// </summary>
    public int Weight_Grade_Return()
    {
        int i = 0;

        if(Grade == WeaponGrade.Normal)
            i = Common_Weight;
        
        else if(Grade == WeaponGrade.Rare)
            i = Rare_Weight;
        
        else if(Grade == WeaponGrade.Unique)
            i = Unique_Weight;
        
        else if(Grade == WeaponGrade.Legendary)
            i = Legendary_Weight;

        return i;
    }

    /// <summary>
    /// Joins the enum member names of Name, Type and Grade with no separator, in that order. The
    /// result depends on the member names, not their numeric values.
    /// </summary>
    public string Enum_State()
    {
        return Name.ToString() + Type.ToString() + Grade.ToString();
    }

    /// <summary>
    /// Looks the panel up by object name on every call. GameObject.Find returns null when no active
    /// object has that name, and then the GetComponent call throws a NullReferenceException.
    /// </summary>
    private Profile_Panel Profile_Link()
    {
        GameObject Profile_Panel_Object = GameObject.Find("Profile_Panel");
        Profile_Panel Profile_Script = Profile_Panel_Object.GetComponent<Profile_Panel>();
        
        return Profile_Script;
    }
}
