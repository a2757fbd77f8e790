/*
 * Shows one reward slot: items sit on a stack, the top item's grade, name, badge, hammer count and
 * stats are drawn, and a tap hands it to the shared PlayReward. AddItem pushes an item, copies its
 * Grade, Type, Name and Etc into public fields, and calls ChangeSprite. ChangeSprite routes to
 * DetailText_Change for equipment or DetailText_ChangeEtc for other rewards. SlotSelect_Button
 * spends a chance, calls Reward_Gain_Action and only then pops. The display methods read
 * items.Peek(), so each needs a non-empty stack.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Reward_Slot : MonoBehaviour
{
    /// <summary>
    /// Awake runs before any Start, so other objects can call AddItem from their own Start without
    /// meeting a null stack.
    /// </summary>
    private void Awake()
    {
        items = new Stack<Item>();
    }

    // Use this for initialization
    private void Start()
    {
        GradeName_Text.font = Json_Translation_Script.Return_Font("Fonth");
        ItemName_Text.font = Json_Translation_Script.Return_Font("Dimbo");
    }

    /// <summary>
    /// Equipment shows the hammer row and all three stat rows; Etc shows only the middle row. Any
    /// other Type leaves visibility as the last item set it.
    /// </summary>
    private void Item_SetActive()
    {
        if (Type == WeaponType.Weapon || Type == WeaponType.Shield || Type == WeaponType.Armor)
        {
            GradeName_Text.enabled = true;
            ItemName_Text.enabled = true;
            Hamer_Point.SetActive(true);
            ItemState_Sprite_1.SetActive(true);
            ItemState_Sprite_2.SetActive(true);
            ItemState_Sprite_3.SetActive(true);
        }
        else if (Type == WeaponType.Etc)
        {
            GradeName_Text.enabled = true;
            ItemName_Text.enabled = true;
            Hamer_Point.SetActive(false);
            ItemState_Sprite_1.SetActive(false);
            ItemState_Sprite_2.SetActive(true);
            ItemState_Sprite_3.SetActive(false);
        }   
    }

    /// <summary>
    /// Acts only on a filled slot while PlayReward has chances above zero. Each accepted tap costs
    /// one Reward_Chance_Time. While Rewrd_Chance_Limit is above zero, the tap also costs one of
    /// that limit and shows the one-more prompt. Example: with both at 1, both drop to 0 and the
    /// prompt shows; a second tap is ignored unless PlayReward raises the chance count.
    /// </summary>
    public void SlotSelect_Button()
    {
        if (IsEmpty == false && Reward_Script.Reward_Chance_Time > 0)
        {
            --Reward_Script.Reward_Chance_Time;
            Reward_Script.Touch_Limit_On();

            if (Reward_Script.Rewrd_Chance_Limit > 0)
            {
                --Reward_Script.Rewrd_Chance_Limit;
                Reward_Script.OneMore_Dia.SetActive(true);
                Reward_Script.Onemore_Text.font = Json_Translation_Script.Return_Font("Fonth");
                Reward_Script.Onemore_Text.text = Json_Translation_Script.Translation_Play_Base(9);
            }

            Reward_Script.Touch_RewardMent_Text.font = Json_Translation_Script.Return_Font("Code");
            Reward_Script.Touch_RewardMent_Text.text = Json_Translation_Script.Translation_Play_Base(4);
            // Set before Reward_Gain_Action, so that call already sees this slot's number.
            Reward_Script.Current_Slot = Slot_Num;
            gameObject.GetComponent<Animator>().enabled = true;
            Reward_Script.Reward_Gain_Action();
            // Popping last keeps CurrentItem valid while Reward_Gain_Action runs; a single-item
            // slot then reports IsEmpty and ignores further taps.
            items.Pop();
        }
    }

    /// <summary>
    /// Fills the equipment layout from the top item. Grade, Type and Name come from the fields
    /// AddItem copied, while Sort and all stat values come from the item itself.
    /// </summary>
    public void DetailText_Change()
    {
        var Temp_item = items.Peek();
        Type_of_Icon(Temp_item.Type);

        // Frames 0 to 3 follow grade order; any other grade keeps the previous frame and colour.
        if (Grade == WeaponGrade.Normal)
        {
            GradeName_Text.color = hexColor(120f, 95f, 30f, 255f);
            ItemSlot_Image.sprite = ItemSlot_Sprite[0];
        }
        else if (Grade == WeaponGrade.Rare)
        {
            GradeName_Text.color = hexColor(49f, 49f, 49f, 255f);
            ItemSlot_Image.sprite = ItemSlot_Sprite[1];
        }
        else if (Grade == WeaponGrade.Unique)
        {
            GradeName_Text.color = hexColor(70f, 137f, 6f, 255f);
            ItemSlot_Image.sprite = ItemSlot_Sprite[2];
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            GradeName_Text.color = hexColor(180f, 57f, 193f, 255f);
            ItemSlot_Image.sprite = ItemSlot_Sprite[3];
        }

        GradeName_Text.text = "<" + Temp_item.Item_Grade_Return(Grade) + ">";

        ItemName_Text.text = Temp_item.Item_Name_Return(Type, Name);

        // A weapon whose Sort is none of these three keeps the previous item's badge.
        if (Type == WeaponType.Weapon)
        {
            if (Temp_item.Sort == WeaponSort.Sword)
            {
                PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[0];
            }
            else if (Temp_item.Sort == WeaponSort.Spear)
            {
                PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[1];
            }
            else if (Temp_item.Sort == WeaponSort.Ax)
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

        Text_Keyin(Temp_item.Item_Name, Temp_item.Hammer,
                   Temp_item.Common_Stat_1, Temp_item.Common_Stat_2, Temp_item.Common_Weight, Temp_item.Common_BuyGold,
                   Temp_item.Rare_Stat_1, Temp_item.Rare_Stat_2, Temp_item.Rare_Weight, Temp_item.Rare_BuyGold,
                   Temp_item.Unique_Stat_1, Temp_item.Unique_Stat_2, Temp_item.Unique_Weight, Temp_item.Unique_BuyGold,
                   Temp_item.Legendary_Stat_1, Temp_item.Legendary_Stat_2, Temp_item.Legendary_Weight, Temp_item.Legendary_BuyGold);
    }

    /// <summary>
    /// Draws the hammers, then writes three numbers for the current Grade. The first is Stat_1 for
    /// weapons, or the truncated sqrt(Stat_1) × 1.6 for shields and armor. The second is Stat_2 for
    /// non-weapons, or integer 2000 / Stat_2 for weapons, so a weapon's Stat_2 must not be zero.
    /// The third is the weight. Etc types never set the first number here.
    /// </summary>
    private void Text_Keyin(string ItemName, int Hamer_Num, int Common_Stat_1, int Common_Stat_2, int Common_Weight, int Common_Gold,
                                                            int Rare_Stat_1, int Rare_Stat_2, int Rare_Weight, int Rare_Gold,
                                                            int Unique_Stat_1, int Unique_Stat_2, int Unique_Weight, int Unique_Gold,
                                                            int Legendary_Stat_1, int Legendary_Stat_2, int Legendary_Weight, int Legendary_Gold)
    {
        CreatLayOut_Hamer(Hamer_Num);

        if (Grade == WeaponGrade.Normal)
        {
            if (Type == WeaponType.Weapon)
            {
                ItemState_Val1_Text.text = Common_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                // Example: 100 gives sqrt 10 × 1.6 = 16; 50 gives 11.31, shown as 11 because the
                // int cast drops the fraction.
                ItemState_Val1_Text.text = ((int)((Mathf.Sqrt(Common_Stat_1) * 1.6f))).ToString();
            }

            if (Type != WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = Common_Stat_2.ToString();
            }
            else if (Type == WeaponType.Weapon)
            {
                // Example: 250 shows 8 and 3000 shows 0, as both operands are int.
                ItemState_Val2_Text.text = (2000 / Common_Stat_2).ToString();
            }

            ItemState_Val3_Text.text = Common_Weight.ToString();
        }
        else if (Grade == WeaponGrade.Rare)
        {
            if (Type == WeaponType.Weapon)
            {
                ItemState_Val1_Text.text = Rare_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)((Mathf.Sqrt(Rare_Stat_1) * 1.6f))).ToString();
            }

            if (Type != WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = Rare_Stat_2.ToString();
            }
            else if (Type == WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = (2000 / Rare_Stat_2).ToString();
            }
            ItemState_Val3_Text.text = Rare_Weight.ToString();
        }
        else if (Grade == WeaponGrade.Unique)
        {
            if (Type == WeaponType.Weapon)
            {
                ItemState_Val1_Text.text = Unique_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)((Mathf.Sqrt(Unique_Stat_1) * 1.6f))).ToString();
            }

            if (Type != WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = Unique_Stat_2.ToString();
            }
            else if (Type == WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = (2000 / Unique_Stat_2).ToString();
            }
            ItemState_Val3_Text.text = Unique_Weight.ToString();
        }
        else if (Grade == WeaponGrade.Legendary)
        {
            if (Type == WeaponType.Weapon)
            {
                ItemState_Val1_Text.text = Legendary_Stat_1.ToString();
            }
            else if (Type == WeaponType.Shield || Type == WeaponType.Armor)
            {
                ItemState_Val1_Text.text = ((int)((Mathf.Sqrt(Legendary_Stat_1) * 1.6f))).ToString();
            }

            if (Type != WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = Legendary_Stat_2.ToString();
            }
            else if (Type == WeaponType.Weapon)
            {
                ItemState_Val2_Text.text = (2000 / Legendary_Stat_2).ToString();
            }


            ItemState_Val3_Text.text = Legendary_Weight.ToString();
        }
    }

    /// <summary>
    /// Row 3 always gets the weight icon; a type matched by no branch keeps its old row 1 and 2
    /// icons and image position.
    /// </summary>
    private void Type_of_Icon(WeaponType Type_Icon)
    {
        if (Type_Icon == WeaponType.Weapon)
        {
            Item_Image.GetComponent<RectTransform>().localPosition = new Vector3(-12f, 5f, 0f);
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_ATK_Power;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_ATk_Speed;
        }
        else if (Type_Icon == WeaponType.Shield)
        {
            Item_Image.GetComponent<RectTransform>().localPosition = new Vector3(-2f, 0f, 0f);
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_Shield;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Repair;
        }
        else if (Type_Icon == WeaponType.Armor)
        {
            Item_Image.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            ItemState_Sprite_1.GetComponent<Image>().sprite = Icon_Fitness;
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Defense;
        }

        ItemState_Sprite_3.GetComponent<Image>().sprite = Icon_Weight;
    }

    /// <summary>
    /// Destroys the old hammer icons, then places Temp_slots new ones under Hamer_Point, 18 units
    /// apart and centred. Icon i sits at 18i - 18n/2 + 9, so n = 3 gives -18, 0, 18 and n = 2 gives
    /// -9, 9. Because 18n is even, the integer division is exact. Zero or fewer slots leave the row
    /// empty.
    /// </summary>
    private void CreatLayOut_Hamer(int Temp_slots)
    {
        if (Hamer_Slot != null)
        {
            foreach (GameObject i in Hamer_Slot)
            {
                Destroy(i);
            }
        }

        // The old entries are only queued for destruction until the end of the frame, so a new
        // list is started.
        Hamer_Slot = new List<GameObject>();

        var X_Interval_Pos = 18;

        for (int i = 0; i < Temp_slots; i++)
        {
            GameObject Temp_obj = (GameObject)Instantiate(Hamer_Prefab);
            Temp_obj.name = "Hamer";

            // SetParent keeps the world transform by default, so scale and position are set
            // afterwards in Hamer_Point's local space.
            Temp_obj.transform.SetParent(Hamer_Point.transform);
            Temp_obj.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
            RectTransform Temp_RectTransform = Temp_obj.GetComponent<RectTransform>();
            Temp_RectTransform.localPosition = new Vector3(X_Interval_Pos * i - X_Interval_Pos * Temp_slots / 2 + X_Interval_Pos / 2, 0f);
            Hamer_Slot.Add(Temp_obj);
        }
    }

    /// <summary>
    /// Draws a non-equipment reward with frame 4, a fixed grade colour, the pocket name and only
    /// the middle stat row. That value comes from PlayReward's Max_* fields, not from the item.
    /// Gold reads as a multiplier, so 150 shows as x150%. Any other Etc value keeps the previous
    /// badge, icon and value.
    /// </summary>
    public void DetailText_ChangeEtc()
    {
        var Temp_item = items.Peek();

        ItemSlot_Image.sprite = ItemSlot_Sprite[4];
        GradeName_Text.color = hexColor(196f, 55f, 148f, 255f);
        GradeName_Text.text = "<" + Temp_item.Item_Grade_Return(Grade) + ">";
        ItemName_Text.text = Temp_item.Pocket_Name_Return(Etc);
        // Rows 1 and 3 are blanked so a previous equipment item's icons and numbers do not linger.
        ItemState_Sprite_1.GetComponent<Image>().sprite = null;
        ItemState_Sprite_3.GetComponent<Image>().sprite = null;
        ItemState_Val1_Text.text = string.Empty;
        ItemState_Val3_Text.text = string.Empty;
        Item_Image.GetComponent<RectTransform>().localPosition = new Vector3(0f, 1f, 0f);

        if (Etc == Etc_Type.Potion)
        {
            PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[5];
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Potion;
            ItemState_Val2_Text.text = Reward_Script.Max_Potion_Value.ToString();
        }
        else if (Etc == Etc_Type.Gold)
        {
            PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[5];
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Gold;
            ItemState_Val2_Text.text = "x" + Reward_Script.Max_Gold_Value + "%";
        }
        else if (Etc == Etc_Type.Dia)
        {
            PhasicType_Sprite.GetComponent<Image>().sprite = PhasicType[5];
            ItemState_Sprite_2.GetComponent<Image>().sprite = Icon_Dia;
            ItemState_Val2_Text.text = Reward_Script.Max_Dia_Value.ToString();
        }
    }

    //***************************************************************************************//
    //***************************************************************************************//
    // 해머 가챠용 항목들.

    /// <summary>
    /// 슬롯에 아이템이 없으면 true.
    /// </summary>
    public bool IsEmpty
    {
        get { return items.Count == 0; }
    }

    /// <summary>
    /// 처리할 아이템.
    /// </summary>
    public Item CurrentItem
    {
        // Peek throws InvalidOperationException on an empty stack; check IsEmpty first.
        get { return items.Peek(); }
    }

    /// <summary>
    /// 슬롯 아이템을 전부 제거.
    /// </summary>
    public void ClearSlot()
    {
        // Only the stack is emptied; texts, sprites and hammer icons keep showing the last item
        // until AddItem runs again.
        items.Clear();
    }

    /// <summary>
    /// 슬롯에 새로 아이템을 추가.
    /// </summary>
    public void AddItem(Item item)
    {
        // The pushed item is the new top, so the copied fields describe it. Older items resurface
        // in CurrentItem after a pop, but the display is not redrawn then.
        items.Push(item);

        var Temp_item = items.Peek();

        Grade = Temp_item.Grade;
        Type = Temp_item.Type;
        Name = Temp_item.Name;
        Etc = Temp_item.Etc;

        // Must follow the field copies, because ChangeSprite and the methods it calls read them.
        ChangeSprite(item.spriteNeutral);
    }

    /// <summary>
    /// Layout follows Etc, not Type: Etc_Type.Weapon means equipment at 0.6 scale, and anything
    /// else is a reward at 0.8 scale. Item_SetActive decides visibility from Type.
    /// </summary>
    private void ChangeSprite(Sprite neutral)
    {
        Item_Image.GetComponent<Image>().sprite = neutral;

        if (Etc == Etc_Type.Weapon)
        {
            Item_Image.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f);
            Item_SetActive();
            DetailText_Change();
        }
        else if (Etc != Etc_Type.Weapon)
        {
            Item_Image.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1f);
            Item_SetActive();
            DetailText_ChangeEtc();
        }
    }

    //***************************************************************************************//
    //***************************************************************************************//
    //HexColor 적용하기.
    private Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255f,
                           g / 255f,
                           b / 255f,
                           a / 255f);
    }

    public WeaponGrade Grade;
    public WeaponType Type;
    public WeaponName Name;
    public Etc_Type Etc;
    /// <summary>
    /// Badges: 0 Sword, 1 Spear, 2 Ax, 3 Shield, 4 Armor, 5 every Etc reward.
    /// </summary>
    public Sprite[] PhasicType = new Sprite[6];
    public GameObject PhasicType_Sprite;
    /// <summary>
    /// Frames: 0 Normal, 1 Rare, 2 Unique, 3 Legendary, 4 Etc rewards.
    /// </summary>
    public Sprite[] ItemSlot_Sprite = new Sprite[5];
    public Text GradeName_Text;
    public Text ItemName_Text;
    public Image ItemSlot_Image;

    public GameObject Hamer_Point;
    public GameObject Hamer_Prefab;
    public List<GameObject> Hamer_Slot;

    public GameObject ItemState_Sprite_1;
    public GameObject ItemState_Sprite_2;
    public GameObject ItemState_Sprite_3;

    public Sprite Icon_ATK_Power;
    public Sprite Icon_ATk_Speed;
    public Sprite Icon_Shield;
    public Sprite Icon_Repair;
    public Sprite Icon_Fitness;
    public Sprite Icon_Defense;
    public Sprite Icon_Weight;
    public Sprite Icon_Potion;
    public Sprite Icon_Gold;
    public Sprite Icon_Dia;

    public Text ItemState_Val1_Text;
    public Text ItemState_Val2_Text;
    public Text ItemState_Val3_Text;

    public int Slot_Num;

    public GameObject Item_Image;
    public PlayReward Reward_Script;

    //***************************************************************************************//
    //***************************************************************************************//
    // 해머 가챠용 항목들. 스텍 큐로 구현.

    public Stack<Item> Items
    {
        get { return items; }
        // Replacing the stack here updates neither the copied fields nor the display; only AddItem
        // does.
        set { items = value; }
    }

    public Stack<Item> items;
}
