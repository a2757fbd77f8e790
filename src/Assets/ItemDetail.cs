/*
 * Fills an item detail panel from the Item stored in Item_Copy and rebuilds the inventory slot
 * lists tied to that item's upgrade paths. DetailText_Change is the entry point. It copies the
 * item's grade, type, sort and name into this component's fields, lays out the large sprite and
 * its two shadows, and sets grade text, colour, stat icons and labels. It then calls Text_Keyin
 * for the drop stages, hammer icons, stat values and costs, and finally calls Slot_Enter with that
 * item's row from a fixed table of higher and lower item names. Slot_Enter turns these names into
 * "index-name-type-grade;" strings that Inventory.LoadInventory_Entire turns into the high-rank,
 * primary and secondary slot lists. Start must run before DetailText_Change, because Slot_Enter
 * uses the Inventory reference that Start caches.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// UI references are wired in the Inspector. The Grade, Type, Sort and Name fields are overwritten
/// on every DetailText_Change call, and Text_Keyin reads them from there instead of taking them as
/// parameters.
/// </summary>
public class ItemDetail : MonoBehaviour
{
    // Intenal Script Variable
    private Inventory Inventory_Script;

    // Internal Weapon Variable 
    public WeaponGrade Grade = new WeaponGrade();
    /// <summary>
    /// Together with Grade above, these hold whatever the last DetailText_Change copied from
    /// Item_Copy. Their initial values are only placeholders until that first call.
    /// </summary>
    public WeaponType Type = new WeaponType();
    public WeaponSort Sort = new WeaponSort();
    public WeaponName Name = new WeaponName();

    // Close Detail Bar Copy Variable
    public Item Item_Copy;

    // Sprite Game Object
    public GameObject Big_Sprite;
    /// <summary>
    /// Both shadows get the same sprite as Big_Sprite. For each type they sit 2 and 4 units further
    /// right and lower, at the same scale, which gives a stacked offset shadow.
    /// </summary>
    public GameObject Big_Sprite_Shadow;
    public GameObject Big_Sprite_Shadow2;

    // Slot Information Game Object
    public GameObject Inven_DropStage1_Obj;
    /// <summary>
    /// Each drop-stage object is shown only when the matching stage string from the item is
    /// non-empty, and hidden otherwise.
    /// </summary>
    public GameObject Inven_DropStage2_Obj;
    public GameObject Inven_DropStage3_Obj;
    public Text Inven_DropStage1_Text;
    public Text Inven_DropStage2_Text;
    public Text Inven_DropStage3_Text;

    // Grade, Itemm Type Information Game Object
    public GameObject PhasicType_Sprite;
    /// <summary>
    /// Indices 0 to 2 are used for the melee sorts Sword, Spear and Ax, 3 for Shield and 4 for
    /// Armor, so the array needs at least five filled entries.
    /// </summary>
    public Sprite[] PhasicType = new Sprite[5];
    public Text GradeName_Text;
    public Text ItemName_Text;
    public Text ItemDetail_Text;

    // Item Status Information Game Object
    public GameObject ItemState_Sprite_1;
    /// <summary>
    /// Type_Of_Icon picks which pair of these six icons goes into the two stat sprite slots. The
    /// third stat row keeps its own icon, and only its name text is set.
    /// </summary>
    public GameObject ItemState_Sprite_2;
    public Sprite Icon_ATK_Power;
    public Sprite Icon_ATk_Speed;
    public Sprite Icon_Shield;
    public Sprite Icon_Repair;
    public Sprite Icon_Fitness;
    public Sprite Icon_Defense;
    /// <summary>
    /// Val1 and Val2 show the item's two stats, converted for some types in Text_Keyin, and Val3
    /// shows its weight.
    /// </summary>
    public Text ItemState_Val1_Text, ItemState_Val2_Text, ItemState_Val3_Text;
    public Text ItemState_Name1_Text, ItemState_Name2_Text, ItemState_Name3_Text;

    // Hamer Slot Information Game Object
    public GameObject Hamer_Point, Hamer_Prefab;
    /// <summary>
    /// Holds the hammer icons made by the last CreatLayOut_Hamer call, so the next call can destroy
    /// them before building a new row.
    /// </summary>
    public List<GameObject> Hamer_Slot;

    // Value Information Game Object
    public Text Sell_Gold_Text, Upgrade_Cost_Text;

    // Button Text Information Game Object
    public Text Equip_Button_Text, Sell_Button_Text;

    // Base Inventory Panel
    public GameObject BaseInven_Panel;

    /// <summary>
    /// Caches the Inventory component and sets the fonts and translated captions that don't depend
    /// on the selected item. Item-dependent text is set later in DetailText_Change and
    /// Type_of_Icon.
    /// </summary>
    void Start()
    {
        // Extern Script Start
        Inventory_Script = BaseInven_Panel.GetComponent<Inventory>();
        // Text Load
        Equip_Button_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        // Both button captions use the same font key. Their texts come from translation indices 7
        // and 8 of the inventory table.
        Sell_Button_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        Equip_Button_Text.text = Json_Translation_Script.Translation_Inven(7);
        Sell_Button_Text.text = Json_Translation_Script.Translation_Inven(8);
        GradeName_Text.font = Json_Translation_Script.Return_Font("Fonth");
        ItemName_Text.font = Json_Translation_Script.Return_Font("Dimbo");
        ItemDetail_Text.font = Json_Translation_Script.Return_Font("Code");
        ItemState_Name1_Text.font = Json_Translation_Script.Return_Font("Code");
        ItemState_Name2_Text.font = Json_Translation_Script.Return_Font("Code");
        ItemState_Name3_Text.font = Json_Translation_Script.Return_Font("Code");
    }

    // Call User Item Equip Set
    public void DetailText_Change(string Upgarde_Type)
    {
        // Fix value Call
        Grade = Item_Copy.Grade;
        Type = Item_Copy.Type;
        Sort = Item_Copy.Sort;
        Name = Item_Copy.Name;

        // HighGradeText stays null for Legendary and LowGradeText stays null for Common.
        // Concatenating null in C# adds nothing, so descriptor parts built from them are empty. A
        // grade outside the four cases leaves all three grade strings empty.
        string TempItemType = string.Empty, GradeText = string.Empty, HighGradeText = string.Empty, LowGradeText = string.Empty;

        // Sprite Setup
        if (Type == WeaponType.Melee)
        {
            // Melee items sit further left and higher, at a uniform 0.85 scale. Each shadow is
            // shifted by another (+2, -2), so the first shadow is at (-168, -7).
            Big_Sprite.GetComponent<RectTransform>().localPosition = new Vector3(-170f, -5f);
            Big_Sprite_Shadow.GetComponent<RectTransform>().localPosition = new Vector3(-168f, -7f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localPosition = new Vector3(-166f, -9f);
            Vector3 Temp_size = new Vector3(0.85f, 0.85f, 1f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite_Shadow.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite.GetComponent<RectTransform>().localScale = Temp_size;
        }
        else if (Type == WeaponType.Shield)
        {
            // Shields sit lower and further right than melee items, at a uniform 0.9 scale, with
            // the same (+2, -2) shadow steps.
            Big_Sprite.GetComponent<RectTransform>().localPosition = new Vector3(-152.7f, -15.9f);
            Big_Sprite_Shadow.GetComponent<RectTransform>().localPosition = new Vector3(-150.7f, -17.9f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localPosition = new Vector3(-148.7f, -19.9f);
            Vector3 Temp_size = new Vector3(0.9f, 0.9f, 1f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite_Shadow.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite.GetComponent<RectTransform>().localScale = Temp_size;
        }
        else if (Type == WeaponType.Armor)
        {
            // Armor uses the lowest position and a non-uniform scale, 0.85 wide by 0.9 tall,
            // applied equally to the sprite and both shadows.
            Big_Sprite.GetComponent<RectTransform>().localPosition = new Vector3(-152.7f, -42f);
            Big_Sprite_Shadow.GetComponent<RectTransform>().localPosition = new Vector3(-150.7f, -44f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localPosition = new Vector3(-148.7f, -46f);
            Vector3 Temp_size = new Vector3(0.85f, 0.9f, 1f);
            Big_Sprite_Shadow2.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite_Shadow.GetComponent<RectTransform>().localScale = Temp_size;
            Big_Sprite.GetComponent<RectTransform>().localScale = Temp_size;
        }
        // The sprite is assigned for every type. A type matching none of the three branches keeps
        // the previous item's position and scale but still shows the new sprite.
        Big_Sprite.GetComponent<Image>().sprite = Item_Copy.spriteNeutral;
        Big_Sprite_Shadow.GetComponent<Image>().sprite = Item_Copy.spriteNeutral;
        Big_Sprite_Shadow2.GetComponent<Image>().sprite = Item_Copy.spriteNeutral;

        // Sets the stat icons and stat names. It must agree with the stat values Text_Keyin writes
        // later, which also depend on Type.
        Type_of_Icon(Type);

        // The enum name, for example "Melee", becomes the type part of every slot descriptor that
        // Slot_Enter builds.
        TempItemType = Type.ToString();

        // Grade Color set and String Settinf
        if (Grade == WeaponGrade.Common)
        {
            // Each grade names itself, its next grade up and its next grade down. For example,
            // Rare gives "Rare", "Unique" and "Common". The colour is 0–255 RGBA turned into 0–1
            // by hexColor, so (120, 95, 30, 255) becomes about (0.47, 0.37, 0.12, 1).
            GradeText = "Common";
            HighGradeText = "Rare";
            LowGradeText = null;
            GradeName_Text.color = hexColor(120, 95, 30, 255);
        }
        else if (Grade == WeaponGrade.Rare)
        {
            GradeText = "Rare";
            HighGradeText = "Unique";
            LowGradeText = "Common";
            GradeName_Text.color = hexColor(49, 49, 49, 255);
        }
        else if (Grade == WeaponGrade.Unique)
        {
            GradeText = "Unique";
            HighGradeText = "Legendary";
            LowGradeText = "Rare";
            GradeName_Text.color = hexColor(70, 137, 6, 255);
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            GradeText = "Legendary";
            HighGradeText = null;
            LowGradeText = "Unique";
            GradeName_Text.color = hexColor(180, 57, 193, 255);
        }

        // Grade, Name And Description String Setting
        GradeName_Text.text = "<" + Item_Copy.Item_Grade_Return(Grade) + ">";
        ItemName_Text.text = Item_Copy.Item_Name_Return(Type, Name);
        ItemDetail_Text.text = Item_Copy.Item_Detail_Return(Type, Name);

        // Item Phasic Sprite Setting
        if (Type == WeaponType.Melee)
        {
            // Only Sword, Spear and Ax change the phasic sprite for melee. Any other melee sort
            // keeps the sprite from the previous item.
            if (Sort == WeaponSort.Sword)
            {
                PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[0];
            }
            else if (Sort == WeaponSort.Spear)
            {
                PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[1];
            }
            else if (Sort == WeaponSort.Ax)
            {
                PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[2];
            }
        }
        else if (Type == WeaponType.Shield)
        {
            PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[3];
        }
        else if (Type == WeaponType.Armor)
        {
            PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[4];
        }

        // Inventory Slot and SubValue Set
        Text_Keyin(Item_Copy.Stage_1, Item_Copy.Stage_2, Item_Copy.Stage_3, Item_Copy.Hammer, Upgarde_Type,
            Item_Copy.Common_Stat_1, Item_Copy.Common_Stat_2, Item_Copy.Common_Weight, Item_Copy.Common_SellGold, Item_Copy.Common_CombinationGold, Item_Copy.Common_ReinforceGold,
            Item_Copy.Rare_Stat_1, Item_Copy.Rare_Stat_2, Item_Copy.Rare_Weight, Item_Copy.Rare_SellGold, Item_Copy.Rare_CombinationGold, Item_Copy.Rare_ReinforceGold,
            Item_Copy.Unique_Stat_1, Item_Copy.Unique_Stat_2, Item_Copy.Unique_Weight, Item_Copy.Unique_SellGold, Item_Copy.Unique_CombinationGold, Item_Copy.Unique_ReinforceGold,
            Item_Copy.Legendary_Stat_1, Item_Copy.Legendary_Stat_2, Item_Copy.Legendary_Weight, Item_Copy.Legendary_SellGold, Item_Copy.Legendary_CombinationGold, Item_Copy.Legendary_ReinforceGold);

        // Item Need Database Setting
        switch (Name)
        {
            // Each case is one row of the upgrade table: how many higher items there are (0–3), up
            // to three higher names, the item's own name, how many lower items there are (0 or 3),
            // and up to three lower names. Repeated lower names, as in No_3's "No_1, No_1, No_2",
            // ask for the same item twice. A name with no case leaves every slot list unchanged.
            case WeaponName.No_1:
                // A Low_Num of 0 means no lower items, so in Combination mode Slot_Enter loads an
                // empty secondary list.
                Slot_Enter(1, "No_3", string.Empty, string.Empty, "No_1", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);         
                break;

            case WeaponName.No_2:
                Slot_Enter(2, "No_3", "No_5", string.Empty, "No_2", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_3:
                // For example, No_3 leads up to No_5, No_7 and No_9, and is made from No_1 twice
                // plus No_2.
                Slot_Enter(3, "No_5", "No_7", "No_9", "No_3", 3, "No_1", "No_1", "No_2", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_4:
                Slot_Enter(1, "No_5", string.Empty, string.Empty, "No_4", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_5:
                Slot_Enter(2, "No_7", "No_9", string.Empty, "No_5", 3, "No_2", "No_3", "No_4", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_6:
                Slot_Enter(2, "No_7", "No_10", string.Empty, "No_6", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_7:
                Slot_Enter(2, "No_9", "No_10", string.Empty, "No_7", 3, "No_3", "No_5", "No_6", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_8:
                Slot_Enter(2, "No_10", "No_13", string.Empty, "No_8", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_9:
                Slot_Enter(3, "No_12", "No_13", "No_22", "No_9", 3, "No_3", "No_5", "No_7", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_10:
                Slot_Enter(2, "No_12", "No_15", string.Empty, "No_10", 3, "No_6", "No_7", "No_8", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_11:
                Slot_Enter(1, "No_13", string.Empty, string.Empty, "No_11", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_12:
                Slot_Enter(2, "No_14", "No_15", string.Empty, "No_12", 3, "No_9", "No_10", "No_10", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_13:
                Slot_Enter(2, "No_14", "No_15", string.Empty, "No_13", 3, "No_8", "No_9", "No_11", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_14:
                Slot_Enter(3, "No_17", "No_19", "No_20", "No_14", 3, "No_12", "No_12", "No_13", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_15:
                Slot_Enter(2, "No_22", "No_23", string.Empty, "No_15", 3, "No_10", "No_12", "No_13", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_16:
                Slot_Enter(2, "No_17", "No_19", string.Empty, "No_16", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_17:
                Slot_Enter(1, "No_20", string.Empty, string.Empty, "No_17", 3, "No_14", "No_14", "No_16", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_18:
                Slot_Enter(1, "No_19", string.Empty, string.Empty, "No_18", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_19:
                Slot_Enter(1, "No_20", string.Empty, string.Empty, "No_19", 3, "No_14", "No_16", "No_18", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_20:
                Slot_Enter(3, "No_22", "No_23", "No_24", "No_20", 3, "No_14", "No_17", "No_19", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_21:
                Slot_Enter(1, "No_24", string.Empty, string.Empty, "No_21", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_22:
                Slot_Enter(3, "No_30", "No_32", "No_55", "No_22", 3, "No_9", "No_15", "No_20", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_23:
                Slot_Enter(2, "No_27", "No_36", string.Empty, "No_23", 3, "No_15", "No_20", "No_20", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_24:
                Slot_Enter(3, "No_28", "No_29", "No_30", "No_24", 3, "No_20", "No_21", "No_21", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_25:
                Slot_Enter(2, "No_27", "No_41", string.Empty, "No_25", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_26:
                Slot_Enter(2, "No_30", "No_32", string.Empty, "No_26", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_27:
                Slot_Enter(1, "No_29", string.Empty, string.Empty, "No_27", 3, "No_23", "No_25", "No_25", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_28:
                Slot_Enter(2, "No_29", "No_33", string.Empty, "No_28", 3, "No_24", "No_24", "No_24", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_29:
                Slot_Enter(1, "No_36", string.Empty, string.Empty, "No_29", 3, "No_24", "No_27", "No_28", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_30:
                Slot_Enter(2, "No_33", "No_34", string.Empty, "No_30", 3, "No_22", "No_24", "No_26", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_31:
                Slot_Enter(2, "No_32", "No_33", string.Empty, "No_31", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_32:
                Slot_Enter(1, "No_34", string.Empty, string.Empty, "No_32", 3, "No_22", "No_26", "No_31", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_33:
                Slot_Enter(3, "No_34", "No_38", "No_41", "No_33", 3, "No_28", "No_30", "No_31", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_34:
                Slot_Enter(1, "No_36", string.Empty, string.Empty, "No_34", 3, "No_30", "No_32", "No_33", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_35:
                Slot_Enter(2, "No_38", "No_42", string.Empty, "No_35", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_36:
                Slot_Enter(1, "No_55", string.Empty, string.Empty, "No_36", 3, "No_23", "No_29", "No_34", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_37:
                Slot_Enter(2, "No_38", "No_41", string.Empty, "No_37", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_38:
                Slot_Enter(1, "No_54", string.Empty, string.Empty, "No_38", 3, "No_33", "No_35", "No_37", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_39:
                Slot_Enter(1, "No_42", string.Empty, string.Empty, "No_39", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_40:
                Slot_Enter(1, "No_44", string.Empty, string.Empty, "No_40", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_41:
                Slot_Enter(3, "No_44", "No_45", "No_46", "No_41", 3, "No_25", "No_33", "No_37", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_42:
                Slot_Enter(2, "No_45", "No_46", string.Empty, "No_42", 3, "No_35", "No_35", "No_39", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_43:
                Slot_Enter(2, "No_44", "No_45", string.Empty, "No_43", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_44:
                Slot_Enter(1, "No_46", string.Empty, string.Empty, "No_44", 3, "No_40", "No_41", "No_43", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_45:
                Slot_Enter(1, "No_53", string.Empty, string.Empty, "No_45", 3, "No_41", "No_42", "No_43", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_46:
                Slot_Enter(1, "No_54", string.Empty, string.Empty, "No_46", 3, "No_41", "No_42", "No_44", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_47:
                Slot_Enter(1, "No_49", string.Empty, string.Empty, "No_47", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_48:
                Slot_Enter(1, "No_49", string.Empty, string.Empty, "No_48", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_49:
                Slot_Enter(1, "No_53", string.Empty, string.Empty, "No_49", 3, "No_47", "No_47", "No_48", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_50:
                Slot_Enter(1, "No_52", string.Empty, string.Empty, "No_50", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_51:
                Slot_Enter(1, "No_52", string.Empty, string.Empty, "No_51", 0, string.Empty, string.Empty, string.Empty, Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_52:
                Slot_Enter(1, "No_53", string.Empty, string.Empty, "No_52", 3, "No_50", "No_51", "No_51", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_53:
                Slot_Enter(1, "No_54", string.Empty, string.Empty, "No_53", 3, "No_45", "No_49", "No_52", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_54:
                Slot_Enter(1, "No_55", string.Empty, string.Empty, "No_54", 3, "No_38", "No_46", "No_53", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;

            case WeaponName.No_55:
                // No_55 has no higher items. For a Legendary No_55 the high-rank list is loaded
                // with zero slots and its first-slot label setup is skipped.
                Slot_Enter(0, string.Empty, string.Empty, string.Empty, "No_55", 3, "No_22", "No_36", "No_54", Upgarde_Type, Grade, GradeText, TempItemType, HighGradeText, LowGradeText);
                break;
        }
    }

    /// <summary>
    /// Builds the descriptor strings and reloads the slot lists through the Inventory: high-rank
    /// (upgrade targets), primary (the item itself) and secondary (ingredients). Each entry reads
    /// "index-name-type-grade;", for example "0-No_5-Melee-Rare;". LoadInventory_Entire gets a key,
    /// the descriptor, the current list and a slot count, and its return value replaces the list
    /// field.
    /// </summary>
    private void Slot_Enter(int High_Num, string High_Name1, string High_Name2, string High_Name3,
       string Curr_Name, int Low_Num, string Low_Name1, string Low_Name2, string Low_Name3, string Upgarde_Type, WeaponGrade Grade, string SameGrade_Text, string Type_Text, string HighGrade_Text, string LowGrade_Text)
    {
        string Create_Info;

        // Legendary has no higher grade, so the high-rank list holds only the higher items at the
        // same grade, indexed from 0 up to High_Num-1.
        if (Grade == WeaponGrade.Legendary)
        {
            Create_Info = string.Empty;

            if (High_Num >= 1)
            {
                Create_Info += "0-" + High_Name1 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (High_Num >= 2)
            {
                Create_Info += "1-" + High_Name2 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (High_Num >= 3)
            {
                Create_Info += "2-" + High_Name3 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }

            // The count passed equals the number of entries appended above, which keeps the
            // descriptor and the slot count in step.
            Inventory_Script.allSlots_Highrank = Inventory_Script.LoadInventory_Entire("Inven_Highrank", Create_Info, Inventory_Script.allSlots_Highrank, High_Num);

            // slot Setup
            if (High_Num > 0)
            {
                // Reached only when at least one high-rank slot was requested. The first slot gets
                // translated label 20, the "Dimbo" font and the colour (28, 150, 210).
                Inventory_Script.allSlots_Highrank[0].GetComponent<Slot>().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven(20);
                Inventory_Script.allSlots_Highrank[0].GetComponent<Slot>().Slot_Element_Text.font = Json_Translation_Script.Return_Font("Dimbo");
                Inventory_Script.allSlots_Highrank[0].GetComponent<Slot>().Slot_Element_Text.color = hexColor(28f, 150f, 210f, 255f);
            }
        }
        else
        {
            // For lower grades, slot 0 is the same item at the next grade up, the Reinforce
            // result, and the higher items move to indices 1–3. For example, a Rare No_5 gives
            // "0-No_5-Melee-Unique;1-No_7-Melee-Rare;2-No_9-Melee-Rare;".
            Create_Info = string.Empty;

            Create_Info += "0-" + Curr_Name + "-" + Type_Text + "-" + HighGrade_Text + ";";

            if (High_Num >= 1)
            {
                Create_Info += "1-" + High_Name1 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (High_Num >= 2)
            {
                Create_Info += "2-" + High_Name2 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (High_Num >= 3)
            {
                Create_Info += "3-" + High_Name3 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            // The count is High_Num + 1 to include the extra Reinforce slot at index 0. Slot 0 is
            // tagged "Reinforce" only after the load, because the load replaces the list.
            Inventory_Script.allSlots_Highrank = Inventory_Script.LoadInventory_Entire("Inven_Highrank", Create_Info, Inventory_Script.allSlots_Highrank, High_Num + 1);

            // slot Setup
            Inventory_Script.allSlots_Highrank[0].GetComponent<Slot>().Slot_Type = "Reinforce";
        }
        // The primary list always holds exactly one slot: the current item at its own grade.
        Inventory_Script.allSlots_Primary = Inventory_Script.LoadInventory_Entire("Inven_CombPri", "0-" + Curr_Name + "-" + Type_Text + "-" + SameGrade_Text + ";", Inventory_Script.allSlots_Primary, 1);

        // An Upgarde_Type other than "Combination" or "Reinforce" leaves the secondary list as it
        // was from the previous item.
        if (Upgarde_Type == "Combination")
        {
            Create_Info = string.Empty;

            // In Combination mode the ingredients are the lower items at the same grade. For No_3
            // at Common this gives "0-No_1-Melee-Common;1-No_1-Melee-Common;2-No_2-Melee-Common;".
            if (Low_Num >= 1)
            {
                Create_Info += "0-" + Low_Name1 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (Low_Num >= 2)
            {
                Create_Info += "1-" + Low_Name2 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            if (Low_Num >= 3)
            {
                Create_Info += "2-" + Low_Name3 + "-" + Type_Text + "-" + SameGrade_Text + ";";
            }
            Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire("Inven_CombSec", Create_Info, Inventory_Script.allSlots_Secondary, Low_Num);
        }
        else if (Upgarde_Type == "Reinforce")
        {
            // Reinforce needs three copies of the same item one grade lower. For example, a Unique
            // No_3 needs three "No_3-Melee-Rare" entries. The primary slot is tagged "Reinforce"
            // to match.
            if (Grade != WeaponGrade.Common)
            {
                Create_Info = string.Empty;
                Create_Info += "0-" + Curr_Name + "-" + Type_Text + "-" + LowGrade_Text + ";";
                Create_Info += "1-" + Curr_Name + "-" + Type_Text + "-" + LowGrade_Text + ";";
                Create_Info += "2-" + Curr_Name + "-" + Type_Text + "-" + LowGrade_Text + ";";

                // slot Setup
                Inventory_Script.allSlots_Primary[0].GetComponent<Slot>().Slot_Type = "Reinforce";

                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire("Inven_CombSec", Create_Info, Inventory_Script.allSlots_Secondary, 3);
            }
            else if (Grade == WeaponGrade.Common)
            {
                // Common has no lower grade, so the secondary list is reloaded with no entries and
                // a count of 0.
                Inventory_Script.allSlots_Secondary = Inventory_Script.LoadInventory_Entire("Inven_CombSec", string.Empty, Inventory_Script.allSlots_Secondary, 0);
            }
        }
        // Runs after all three lists are rebuilt, so the check sees the current slots.
        Inventory_Script.ItemOwn_Check();
    }

    /// <summary>
    /// Receives the stats and costs for all four grades but uses only the set matching the Grade
    /// field. Type decides how the stats are shown. Slot_Type is the upgrade mode string and
    /// decides which cost appears.
    /// </summary>
    private void Text_Keyin(string Inven_DropStage1, string Inven_DropStage2, string Inven_DropStage3, int Hamer_Num, string Slot_Type,
       int Common_Stat_1, int Common_Stat_2, int Common_Weight, int Common_SellCost, int Common_CombiCost, int Common_ReinCost,
       int Rare_Stat_1, int Rare_Stat_2, int Rare_Weight, int Rare_SellCost, int Rare_CombiCost, int Rare_ReinCost,
       int Unique_Stat_1, int Unique_Stat_2, int Unique_Weight, int Unique_SellCost, int Unique_CombiCost, int Unique_ReinCost,
       int Legendary_Stat_1, int Legendary_Stat_2, int Legendary_Weight, int Legendary_SellCost, int Legendary_CombiCost, int Legendary_ReinCost)
    {
        // Each drop-stage label is shown with its text when its string is non-empty, and hidden
        // otherwise. The three stages are handled the same way.
        if (Inven_DropStage1 != string.Empty)
        {
            Inven_DropStage1_Obj.SetActive(true);
            Inven_DropStage1_Text.text = Inven_DropStage1;
        }
        else if (Inven_DropStage1 == string.Empty)
        {
            Inven_DropStage1_Obj.SetActive(false);
        }
        if (Inven_DropStage2 != string.Empty)
        {
            Inven_DropStage2_Obj.SetActive(true);
            Inven_DropStage2_Text.text = Inven_DropStage2;
        }
        else if (Inven_DropStage2 == string.Empty)
        {
            Inven_DropStage2_Obj.SetActive(false);
        }
        if (Inven_DropStage3 != string.Empty)
        {
            Inven_DropStage3_Obj.SetActive(true);
            Inven_DropStage3_Text.text = Inven_DropStage3;
        }
        else if (Inven_DropStage3 == string.Empty)
        {
            Inven_DropStage3_Obj.SetActive(false);
        }

        // Hamer Variable Type
        CreatLayOut_Hamer(Hamer_Num);

        // The four grade branches share one layout and differ only in which grade's values they
        // read. For a grade outside the four, no value or cost text changes.
        if (Grade == WeaponGrade.Common)
        {
            // Item Value Keyin
            if (Type == WeaponType.Melee)
            {
                ItemState_Val1_Text.text = Common_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                // Shield and Armor show their first stat as the truncated square root times 1.6.
                // For example, 100 shows as 16, and 50 gives 7.07 × 1.6 = 11.31, which shows as
                // 11.
                ItemState_Val1_Text.text = ((int)(Mathf.Sqrt(Common_Stat_1) * 1.6f)).ToString();
            }
            if (Type != WeaponType.Melee)
            {
                ItemState_Val2_Text.text = Common_Stat_2.ToString();
            }
            else if (Type == WeaponType.Melee)
            {
                // Melee shows its second stat as 2000 divided by the stat, using integer division.
                // For example, 400 shows as 5 and 300 shows as 6. A stat of 0 throws
                // DivideByZeroException.
                ItemState_Val2_Text.text = (2000 / Common_Stat_2).ToString();
            }

            ItemState_Val3_Text.text = Common_Weight.ToString();
            Sell_Gold_Text.text = Common_SellCost.ToString();
            // The upgrade cost shown follows the mode. With any other Slot_Type the cost text
            // keeps its previous value.
            if (Slot_Type == "Combination")
            {
                Upgrade_Cost_Text.text = Common_CombiCost.ToString();
            }
            else if (Slot_Type == "Reinforce")
            {
                Upgrade_Cost_Text.text = Common_ReinCost.ToString();
            }
        }
        else if (Grade == WeaponGrade.Rare)
        {
            // Item Value Keyin
            if (Type == WeaponType.Melee)
            {
                // Same conversion rules as the Common branch, applied to the Rare values.
                ItemState_Val1_Text.text = Rare_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)(Mathf.Sqrt(Rare_Stat_1) * 1.6f)).ToString();
            }
            if (Type != WeaponType.Melee)
            {
                ItemState_Val2_Text.text = Rare_Stat_2.ToString();
            }
            else if (Type == WeaponType.Melee)
            {
                ItemState_Val2_Text.text = (2000 / Rare_Stat_2).ToString();
            }

            ItemState_Val3_Text.text = Rare_Weight.ToString();
            Sell_Gold_Text.text = Rare_SellCost.ToString();
            if (Slot_Type == "Combination")
            {
                Upgrade_Cost_Text.text = Rare_CombiCost.ToString();
            }
            else if (Slot_Type == "Reinforce")
            {
                Upgrade_Cost_Text.text = Rare_ReinCost.ToString();
            }
        }
        else if (Grade == WeaponGrade.Unique)
        {
            // Item Value Keyin
            if (Type == WeaponType.Melee)
            {
                // Same conversion rules as the Common branch, applied to the Unique values.
                ItemState_Val1_Text.text = Unique_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)(Mathf.Sqrt(Unique_Stat_1) * 1.6f)).ToString();
            }
            if (Type != WeaponType.Melee)
            {
                ItemState_Val2_Text.text = Unique_Stat_2.ToString();
            }
            else if (Type == WeaponType.Melee)
            {
                ItemState_Val2_Text.text = (2000 / Unique_Stat_2).ToString();
            }

            ItemState_Val3_Text.text = Unique_Weight.ToString();
            Sell_Gold_Text.text = Unique_SellCost.ToString();
            if (Slot_Type == "Combination")
            {
                Upgrade_Cost_Text.text = Unique_CombiCost.ToString();
            }
            else if (Slot_Type == "Reinforce")
            {
                Upgrade_Cost_Text.text = Unique_ReinCost.ToString();
            }
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            // Item Value Keyin
            if (Type == WeaponType.Melee)
            {
                // Same conversion rules as the Common branch, applied to the Legendary values.
                ItemState_Val1_Text.text = Legendary_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)(Mathf.Sqrt(Legendary_Stat_1) * 1.6f)).ToString();
            }
            if (Type != WeaponType.Melee)
            {
                ItemState_Val2_Text.text = Legendary_Stat_2.ToString();
            }
            else if (Type == WeaponType.Melee)
            {
                ItemState_Val2_Text.text = (2000 / Legendary_Stat_2).ToString();
            }

            ItemState_Val3_Text.text = Legendary_Weight.ToString();
            Sell_Gold_Text.text = Legendary_SellCost.ToString();
            if (Slot_Type == "Combination")
            {
                Upgrade_Cost_Text.text = Legendary_CombiCost.ToString();
            }
            else if (Slot_Type == "Reinforce")
            {
                Upgrade_Cost_Text.text = Legendary_ReinCost.ToString();
            }
        }
    }

    /// <summary>
    /// Destroys the previous hammer icons and builds a new row of Temp_slots icons centred on
    /// Hamer_Point. A count of 0 leaves an empty list and no icons.
    /// </summary>
    private void CreatLayOut_Hamer(int Temp_slots)
    {
        if (Hamer_Slot != null)
        {
            // Delete All Hamer Prefab
            foreach (GameObject Hamer_prefab in Hamer_Slot)
            {
                Destroy(Hamer_prefab);
            }
        }

        // Create Axis Position (Update New Insatnce)
        Hamer_Slot = new List<GameObject>();
        // Horizontal spacing between the centres of neighbouring icons, in the parent's local
        // units.
        int X_Interval_Pos = 28;

        // Hamer Prefab Prepare
        for (int i = 0; i < Temp_slots; i++)
        {
            // Just Created Hamer 
            GameObject Hamer_prefab = (GameObject)Instantiate(Hamer_Prefab);
            Hamer_prefab.name = "Hamer";
            // Set order under Hamer Point
            Hamer_prefab.transform.SetParent(Hamer_Point.transform);
            // SetParent without a second argument keeps the world transform, so the parent's scale
            // can change the local scale. Resetting it to 1 keeps the icons at their prefab size.
            Hamer_prefab.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            RectTransform rect = Hamer_prefab.GetComponent<RectTransform>();
            // Centered row position
            rect.localPosition = new Vector3(X_Interval_Pos * i - X_Interval_Pos * Temp_slots / 2 + X_Interval_Pos / 2, 0);
            Hamer_Slot.Add(Hamer_prefab);
        }
    }

    /// <summary>
    /// Sets the two stat icons and all three stat names for the item type. The third name uses
    /// translation 6 for every type. Any other type leaves the previous icons and names in place.
    /// </summary>
    private void Type_of_Icon(WeaponType Type_Icon)
    {
        if (Type_Icon == WeaponType.Melee)
        {
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_ATK_Power;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_ATk_Speed;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven(0);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven(1);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven(6);
        }
        else if (Type_Icon == WeaponType.Shield)
        {
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_Shield;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Repair;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven(2);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven(3);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven(6);
        }
        else if (Type_Icon == WeaponType.Armor)
        {
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_Fitness;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Defense;
            ItemState_Name1_Text.text = Json_Translation_Script.Translation_Inven(4);
            ItemState_Name2_Text.text = Json_Translation_Script.Translation_Inven(5);
            ItemState_Name3_Text.text = Json_Translation_Script.Translation_Inven(6);
        }
    }

    // Cs to Unity Color Code
    private Vector4 hexColor(float r, float g, float b, float a)
    {
        // Divides each 0–255 component by 255. For example, 255 becomes 1.0 and 28 becomes about
        // 0.11. The returned Vector4 turns into a Color implicitly when assigned to a Text colour.
        return new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
    }
}
