/*
 * Runs the equipment screen, which shows one saved inventory of swords, shields or armor at a
 * time, plus smaller serve rows used for combining and reinforcing. Each category button rebuilds
 * the base slot objects through LoadInventory_Entire and CreatLayOut_Inven, using a
 * `slot-Name-Type-Grade;` string kept in PlayerPrefs, and SaveInventory writes that string back
 * after a move, a sell or a reinforce. Current_Slot, the from/to pair and Move_Bool are shared
 * state that the selection, move, equip and sell handlers all read. Equipping writes the chosen
 * slot's stats and weight to PlayerPrefs and refreshes the profile panel. A door animation covers
 * the scene when it opens and again before returning to the main scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// Slot count of the loaded base category: LoadInventory_Entire overwrites it from PlayerPrefs
    /// and SaveInventory writes it back under that category's key.
    /// </summary>
    public int slots_Base;
    /// <summary>
    /// Static, so EmptySlots can reach it without an instance. It is loaded and saved with the
    /// category's slot count, and Reinforce_Action adds one for each item it consumes.
    /// </summary>
    private static int emptySlots_Base;
    public GameObject BaseInven_Sprite;
    public Sprite SwordCate_Sprite;
    public Sprite ShieldCate_Sprite;
    public Sprite ArmorCate_Sprite;
    /// <summary>
    /// allSlots_Base is rebuilt on every category load. A slot's list index equals the number
    /// stored in the content string, and also its Slot_Num label minus one.
    /// </summary>
    public List<GameObject> allSlots_Base; public List<GameObject> allSlots_Highrank;
    public List<GameObject> allSlots_Primary; public List<GameObject> allSlots_Secondary;
    public GameObject slotPrefab_Base; public GameObject slotPrefab_Serve;
    public Sprite slotSprite_Common;
    public Sprite slotSprite_Rare;
    public Sprite slotSprite_Unique;
    public Sprite slotSprite_Legendary;
    public GameObject Parent_BaseInven;
    public GameObject Parent_Highrank;
    public GameObject Parent_Primary; public GameObject Parent_Secondary;

    /// <summary>
    /// MoveItem's two-click state: from is the slot picked up and to is the destination, and both
    /// go back to null once a swap finishes.
    /// </summary>
    public Slot from;
    public Slot to;

    public GameObject Reinforce_Button;
    public GameObject Item_Create_Prefab;

    /// <summary>
    /// Index into allSlots_Base that Select_Point, Equip_Point, the move, equip and sell handlers
    /// and MoveRock_Plus all act on, so it must be valid for the list currently loaded.
    /// </summary>
    public int Current_Slot;
    private string Current_Type;
    public GameObject Profile_Obj;

    public GameObject Select_Icon;
    public GameObject Equipped_Icon;
    public GameObject Move_Icon;
    public Sprite Move_Natural;
    public Sprite Move_Press;
    /// <summary>
    /// True while a move is waiting for its destination slot; the move icon switches between
    /// Move_Press and Move_Natural to match.
    /// </summary>
    public bool Move_Bool;
    public GameObject MoveRight_Rock;

    public GameObject Popup_Obj;
    public GameObject Purchase_Popup;
    public GameObject Notice_Popup;
    public Text Purchase_Text;
    public Text Notice_Text;

    public GameObject Door_Obj; public Animator Door_Ani; public Text Loading_Text;
    public AudioClip Entire_Button_Sound; public AudioClip Upgrade_Sound; public AudioClip Door_Open_Sound; public AudioClip Door_Close_Sound;

    public Sprite[] Slot_Element_Spirte = new Sprite[4];
    /// <summary>
    /// Spacing of the base slots and the size of the visible window. Eight slots fit between x =
    /// -455 and x = 455, since 130*4 - 130/2 = 455.
    /// </summary>
    private int slotSize = 130;
    /// <summary>
    /// Each array is indexed by (int)WeaponName in LoadInventory_Entire, so stored names must map
    /// to values 0 through 6.
    /// </summary>
    public GameObject[] Sword_Item = new GameObject[7]; public GameObject[] Shield_Item = new GameObject[7]; public GameObject[] Armor_Item = new GameObject[7];

    /// <summary>
    /// Static accessor for the current category's free-slot count.
    /// </summary>
    public static int EmptySlots { get { return emptySlots_Base; } set { emptySlots_Base = value; } }

    void Start()
    {
        // Shows the door with the loading text already set, starts its open animation and sound,
        // then schedules it to hide.
        Door_Obj.SetActive(true); Loading_Text.text = Main_Manager.Loading_Detail_String; Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Door_Ani.SetBool("Open_The_Door", true); audio.PlayOneShot(Door_Open_Sound); StartCoroutine(Door_Active_False());

        // Move_Bool starts false so no move is pending; the two icon labels get their font and
        // translated text before any category loads.
        Move_Bool = false; Equipped_Icon.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo"); Move_Icon.transform.GetChild(0).GetComponent<Text>().font = Json_Translation_Script.Return_Font("Dimbo");
        Equipped_Icon.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven(9); Move_Icon.transform.GetChild(0).GetComponent<Text>().text = Json_Translation_Script.Translation_Inven(10);
        // The sword category loads first, which also builds the slots and selects the first filled
        // one.
        Catagory_Sword();
    }
    /// <summary>
    /// Waits the same 1.167 seconds used for leaving the scene before hiding the door.
    /// </summary>
    IEnumerator Door_Active_False()
    {
        yield return new WaitForSeconds(1.167f); if (!Door_Ani.GetBool("Close_The_Door")) Door_Obj.SetActive(false); // unless a close has begun
    }
    void Update()
    {
        // The Close_The_Door check stops a second Escape press from starting another close and
        // scene load while one is under way.
        if (Input.GetKeyDown(KeyCode.Escape) && !Door_Ani.GetBool("Close_The_Door"))
        {
            // Random.Range with integers excludes the upper bound, so the loading line is picked
            // from translation entries 25 to 41. It is stored in Main_Manager so Start can show
            // the same text, presumably when the screen opens again.
            Door_Obj.SetActive(true); Main_Manager.Loading_Detail_String = Json_Translation_Script.Translation_Main_Etc(UnityEngine.Random.Range(25, 42)); Loading_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Loading_Text.text = Main_Manager.Loading_Detail_String;
            Door_Ani.SetBool("Close_The_Door", true); audio.PlayOneShot(Door_Close_Sound); StartCoroutine(Door_Move_Main());
        }
    }

    IEnumerator Door_Move_Main()
    {
        // Loads the main scene once the close wait ends; the door stays shown until the scene
        // changes.
        yield return new WaitForSeconds(1.167f); Application.LoadLevel("KillBoss2_Main");
    }

    /// <summary>
    /// Switches the view to swords: it reloads the slots from PlayerPrefs, selects the first filled
    /// slot, updates the right-edge lock, cancels any pending move and repositions the equipped
    /// marker. If every slot is empty, nothing is selected and Current_Slot keeps its old value.
    /// </summary>
    public void Catagory_Sword()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        BaseInven_Sprite.GetComponent<Image>().sprite = SwordCate_Sprite;

        // The content and count arguments are ignored for base categories, because
        // LoadInventory_Entire reads both from the sword keys.
        allSlots_Base = LoadInventory_Entire("Inven_Sword", string.Empty, allSlots_Base, slots_Base);
        bool Slot_Check = false;
        // The !Slot_Check condition stops the loop at the first filled slot.
        for (int i = 0; i < allSlots_Base.Count && !Slot_Check; i++)
        {
            Slot tmpSlot_Base = allSlots_Base[i].GetComponent<Slot>();
            if (!tmpSlot_Base.IsEmpty)
            {
                // The first filled slot's own detail and select handlers are run, as if the player
                // had tapped it.
                allSlots_Base[i].GetComponent<Slot>().SlotDetail_Button(); allSlots_Base[i].GetComponent<Slot>().SlotSelect_Button();
                Slot_Check = true;
            }
        }

        // Updates the right-edge lock against the freshly built layout, whose first slot starts at
        // x = -455.
        MoveRock_Check();
        // Clears from and Move_Bool before Equip_Point, so Equip_Point will not try to finish a
        // move into the new list.
        from = null; Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; Equip_Point();
    }
    /// <summary>
    /// Same flow as Catagory_Sword, using the shield sprite and the shield keys.
    /// </summary>
    public void Catagory_Shield()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        BaseInven_Sprite.GetComponent<Image>().sprite = ShieldCate_Sprite;

        allSlots_Base = LoadInventory_Entire("Inven_Shield", string.Empty, allSlots_Base, slots_Base);
        bool Slot_Check = false;
        for (int i = 0; i < allSlots_Base.Count && !Slot_Check; i++)
        {
            Slot tmpSlot_Base = allSlots_Base[i].GetComponent<Slot>();
            if (!tmpSlot_Base.IsEmpty)
            {
                allSlots_Base[i].GetComponent<Slot>().SlotDetail_Button(); allSlots_Base[i].GetComponent<Slot>().SlotSelect_Button();
                Slot_Check = true;
            }
        }

        MoveRock_Check();
        from = null; Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; Equip_Point();
    }
    /// <summary>
    /// Same flow as Catagory_Sword, using the armor sprite and the armor keys.
    /// </summary>
    public void Catagory_Armor()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        BaseInven_Sprite.GetComponent<Image>().sprite = ArmorCate_Sprite;

        allSlots_Base = LoadInventory_Entire("Inven_Armor", string.Empty, allSlots_Base, slots_Base);
        bool Slot_Check = false;
        for (int i = 0; i < allSlots_Base.Count && !Slot_Check; i++)
        {
            Slot tmpSlot_Base = allSlots_Base[i].GetComponent<Slot>();
            if (!tmpSlot_Base.IsEmpty)
            {
                allSlots_Base[i].GetComponent<Slot>().SlotDetail_Button(); allSlots_Base[i].GetComponent<Slot>().SlotSelect_Button();
                Slot_Check = true;
            }
        }

        MoveRock_Check();
        from = null; Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; Equip_Point();
    }

    /// <summary>
    /// Builds the slots for one inventory type and fills them from a content string. Base types
    /// read the content, slot count and free count from PlayerPrefs and overwrite the passed-in
    /// values. The three serve types use the given Temp_Content and Temp_slots with their own size,
    /// prefab and parent. For any other type string, no slots are rebuilt and the passed list is
    /// filled as it is. Returns the new list, which callers must store in place of the old one.
    /// </summary>
    public List<GameObject> LoadInventory_Entire(string Inven_Type, string Temp_Content, List<GameObject> Temp_allSlots, int Temp_slots)
    {
        if (Inven_Type == "Inven_Sword")
        {
            // This also sets slots_Base and emptySlots_Base, so these fields always describe the
            // category that was loaded last.
            Temp_Content = PlayerPrefs.GetString("content_Sword"); slots_Base = PlayerPrefs.GetInt("slots_Sword");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Sword"); Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, slotSize, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Shield")
        {
            Temp_Content = PlayerPrefs.GetString("content_Shield"); slots_Base = PlayerPrefs.GetInt("slots_Shield");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Shield"); Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, slotSize, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Armor")
        {
            Temp_Content = PlayerPrefs.GetString("content_Armor"); slots_Base = PlayerPrefs.GetInt("slots_Armor");
            emptySlots_Base = PlayerPrefs.GetInt("emptySlots_Armor"); Temp_allSlots = CreatLayOut_Inven(Inven_Type, slots_Base, slotSize, Temp_allSlots, slotPrefab_Base, Parent_BaseInven);
        }
        else if (Inven_Type == "Inven_Highrank")
        {
            // Serve slot spacing: 100 for highrank, 70 for the primary row and 80 for the
            // secondary row, each centred on its parent.
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 100, Temp_allSlots, slotPrefab_Serve, Parent_Highrank);
        }
        else if (Inven_Type == "Inven_CombPri")
        {
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 70, Temp_allSlots, slotPrefab_Serve, Parent_Primary);
        }
        else if (Inven_Type == "Inven_CombSec")
        {
            Temp_allSlots = CreatLayOut_Inven(Inven_Type, Temp_slots, 80, Temp_allSlots, slotPrefab_Serve, Parent_Secondary);
        }

        // Every record ends with ';', so Split leaves an empty last element, and the loop stops
        // one short of it. For example, "0-N-Sword-Rare;4-M-Sword-Common;" gives three parts and
        // two records. An empty string gives one empty part and no records.
        string[] ContentArray = Temp_Content.Split(';');
        for (int i = 0; i < ContentArray.Length - 1; i++)
        {
            string[] valuearray = ContentArray[i].Split('-');

            // Record fields are: slot index, WeaponName, WeaponType, WeaponGrade. The index must
            // be below the number of slots just built.
            int slotnumber = int.Parse(valuearray[0]);

            // Enum.Parse expects the exact enum member names that SaveInventory writes through
            // ToString.
            WeaponName item_Name = (WeaponName)System.Enum.Parse(typeof(WeaponName), valuearray[1]);
            WeaponType item_Type = (WeaponType)System.Enum.Parse(typeof(WeaponType), valuearray[2]);
            WeaponGrade item_Grade = (WeaponGrade)System.Enum.Parse(typeof(WeaponGrade), valuearray[3]);

            GameObject tmpItem_Array = null;

            if (item_Type == WeaponType.Sword)
            {
                // A prefab instance is created only to obtain an Item component; the slot's image
                // offset and scale are set to fit that kind of item.
                tmpItem_Array = Instantiate(Sword_Item[(int)item_Name]) as GameObject;

                // These sword offsets and scales must match the ones MoveItem applies, or items
                // would shift after they are moved.
                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(-19.6f, 8.3f, 0f);
                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.48f,0.48f,1f);
            }

            else if (item_Type == WeaponType.Shield)
            {
                tmpItem_Array = Instantiate(Shield_Item[(int)item_Name]) as GameObject;

                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(-3f, -3f, 0f);
                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 1f);
            }

            else if (item_Type == WeaponType.Armor)
            {
                tmpItem_Array = Instantiate(Armor_Item[(int)item_Name]) as GameObject;

                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
                Temp_allSlots[slotnumber].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.48f, 0.48f, 1f);
            }

            // The grade picks both the slot frame sprite and the grade stored on the temporary
            // Item before it goes into the slot.
            switch (item_Grade)
            {
                case WeaponGrade.Common:
                    Temp_allSlots[slotnumber].GetComponent<Image>().sprite = slotSprite_Common;
                    tmpItem_Array.GetComponent<Item>().Grade = WeaponGrade.Common;
                    break;
                case WeaponGrade.Rare:
                    Temp_allSlots[slotnumber].GetComponent<Image>().sprite = slotSprite_Rare;
                    tmpItem_Array.GetComponent<Item>().Grade = WeaponGrade.Rare;
                    break;
                case WeaponGrade.Unique:
                    Temp_allSlots[slotnumber].GetComponent<Image>().sprite = slotSprite_Unique;
                    tmpItem_Array.GetComponent<Item>().Grade = WeaponGrade.Unique;
                    break;
                case WeaponGrade.Legendary:
                    Temp_allSlots[slotnumber].GetComponent<Image>().sprite = slotSprite_Legendary;
                    tmpItem_Array.GetComponent<Item>().Grade = WeaponGrade.Legendary;
                    break;
            }
            // The slot receives the Item, and the prefab instance is destroyed right after.
            Temp_allSlots[slotnumber].GetComponent<Slot>().AddItem(tmpItem_Array.GetComponent<Item>());
            // Serve slots show their items darkened to grey 120; ItemOwn_Check later turns matched
            // ones white.
            if (Inven_Type == "Inven_Highrank" || Inven_Type == "Inven_CombPri" || Inven_Type == "Inven_CombSec") { Temp_allSlots[slotnumber].GetComponent<Slot>().Item_Image.GetComponent<Image>().color = hexColor(120, 120, 120, 255); }
            Destroy(tmpItem_Array);
        }

        return Temp_allSlots;
    }
    public List<GameObject> CreatLayOut_Inven(string Inven_Type,int Temp_slots,int Temp_SlotSize,List<GameObject> Temp_allSlots,GameObject Temp_slotPrefab,GameObject Parent_Obj)
    {
        // Old slot objects are destroyed before the new list is made. Unity's Destroy takes effect
        // at the end of the frame, so the old objects remain for the rest of this frame.
        if (Temp_allSlots != null) { for (int i = 0; i < Temp_allSlots.Count; i++) { Object.Destroy(Temp_allSlots[i]); } }
        Temp_allSlots = new List<GameObject>();

        // Slot_Count numbers the base slots from 1 for their labels.
        int SlotSize; int Slot_Count = 1; SlotSize = Temp_SlotSize;
        for (int i = 0; i < Temp_slots; i++)
        {
            GameObject newSlot = (GameObject)Instantiate(Temp_slotPrefab); newSlot.name = "Slot"; newSlot.transform.SetParent(Parent_Obj.transform);
            // Base slots keep full scale. Highrank and primary serve slots are drawn at 0.8 and
            // secondary ones at 0.6.
            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor") { newSlot.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f); }
            if (Inven_Type == "Inven_Highrank" || Inven_Type == "Inven_CombPri") { newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.8f, 0.8f, 1f); }
            else if (Inven_Type == "Inven_CombSec") { newSlot.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f); }

            // Every item image starts fully transparent, so an empty slot shows no picture until
            // an item is added.
            GameObject newItem = newSlot.GetComponent<Slot>().Item_Image; newItem.GetComponent<Image>().color = hexColor(0, 0, 0, 0);

            RectTransform slotRect = newSlot.GetComponent<RectTransform>();
            // Base layout lays slots out from the left edge. With size 130: i=0 gives -455, i=7
            // gives 455, and i=8 gives 585, which is outside the window.
            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor") { slotRect.localPosition = new Vector3(SlotSize * i - SlotSize * 4 + SlotSize / 2, 0); }
            else if (Inven_Type == "Inven_Highrank" || Inven_Type == "Inven_CombPri" || Inven_Type == "Inven_CombSec")
            {
                // Serve layout centres the row. With 3 slots of 80 (integer maths): i=0 gives
                // 0-120+40 = -80, then 0, then 80.
                slotRect.localPosition = new Vector3(SlotSize * i - SlotSize * Temp_slots / 2 + SlotSize / 2, 0);
                if (newSlot.GetComponent<Slot>().Slot_Element_Text != null)
                {
                    if (Inven_Type == "Inven_Highrank")
                    {
                        // The first highrank slot uses label 19 in its own colour, and the
                        // remaining highrank slots use label 20 in another colour.
                        if (i == 0)
                        {
                            newSlot.GetComponent<Slot>().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven(19); newSlot.GetComponent<Slot>().Slot_Element_Text.font = Json_Translation_Script.Return_Font("Dimbo"); newSlot.GetComponent<Slot>().Slot_Element_Text.color = hexColor(201, 51, 30, 255);
                        }
                        else if (i != 0)
                        {
                            newSlot.GetComponent<Slot>().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven(20); newSlot.GetComponent<Slot>().Slot_Element_Text.font = Json_Translation_Script.Return_Font("Dimbo"); newSlot.GetComponent<Slot>().Slot_Element_Text.color = hexColor(28, 150, 210, 255);
                        }
                    }
                    else if (Inven_Type == "Inven_CombPri")
                    {
                        newSlot.GetComponent<Slot>().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven(21); newSlot.GetComponent<Slot>().Slot_Element_Text.font = Json_Translation_Script.Return_Font("Dimbo"); newSlot.GetComponent<Slot>().Slot_Element_Text.color = hexColor(155, 210, 28, 255);
                    }
                    else if (Inven_Type == "Inven_CombSec")
                    {
                        newSlot.GetComponent<Slot>().Slot_Element_Text.text = Json_Translation_Script.Translation_Inven(22); newSlot.GetComponent<Slot>().Slot_Element_Text.font = Json_Translation_Script.Return_Font("Dimbo"); newSlot.GetComponent<Slot>().Slot_Element_Text.color = hexColor(195, 145, 37, 255);
                    }
                }
            }

            Temp_allSlots.Add(newSlot);

            if (Inven_Type == "Inven_Sword" || Inven_Type == "Inven_Shield" || Inven_Type == "Inven_Armor")
            {
                Text Num_Text = newSlot.GetComponent<Slot>().Slot_Num;
                // Labels run 1, 2, 3…; MoveItem parses this text back and subtracts one to find
                // the list index.
                Num_Text.text = Slot_Count.ToString("N0"); Slot_Count += 1;
                // Base slots built outside the ±455 window start inactive; MoveRight and MoveLeft
                // reveal them as they scroll in.
                if ((int)slotRect.localPosition.x < (-slotSize * 4 + slotSize / 2) || (int)slotRect.localPosition.x > (slotSize * 4 - slotSize / 2))
                { newSlot.SetActive(false); }
            }
        }
        // Returns the new list; the caller's old list still refers to the destroyed objects.
        return Temp_allSlots;
    }
    /// <summary>
    /// Marks which serve-slot requirements the player owns. Each filled base item is matched by
    /// state string against the highrank, primary and secondary rows. Each serve slot can be
    /// claimed by at most one base item, and a claimed slot's image is turned white. The reinforce
    /// button is then shown only if every secondary slot was matched.
    /// </summary>
    public void ItemOwn_Check()
    {
        // With no secondary slots, the button is hidden; the 2- and 3-slot checks at the end never
        // run in that case.
        if (allSlots_Secondary.Count == 0) { Reinforce_Button.SetActive(false); }

        // One claim flag per serve slot, so two copies of the same item are needed to light two
        // matching slots.
        int Own_Count = 0; bool[] Highrank_Bool = new bool[allSlots_Highrank.Count];
        for (int x = 0; x < allSlots_Highrank.Count; x++) { Highrank_Bool[x] = false; } bool Primary_Bool = false; bool[] Secondary_Bool = new bool[allSlots_Secondary.Count];
        for (int x = 0; x < allSlots_Secondary.Count; x++) { Secondary_Bool[x] = false; }

        for (int i = 0; i < allSlots_Base.Count; i++)
        {
            Slot TempSlot_Base = allSlots_Base[i].GetComponent<Slot>();
            if (!TempSlot_Base.IsEmpty)
            {
                // The base slot's CurrentItem_State is compared with the serve items' Enum_State
                // strings; the two must use the same format to match.
                string Base_Check = TempSlot_Base.CurrentItem_State();
                for (int j = 0; j < allSlots_Highrank.Count; j++)
                {
                    GameObject TempItem_Highrank = allSlots_Highrank[j].GetComponent<Slot>().Item_Image; Slot TempSlot_Highrank = allSlots_Highrank[j].GetComponent<Slot>();
                    string Highrank_Check = TempSlot_Highrank.CurrentItem.Enum_State();
                    // Only the first unclaimed highrank slot with this state is lit for a given
                    // base item.
                    if (Base_Check == Highrank_Check && Highrank_Bool[j] == false)
                    {
                        TempItem_Highrank.GetComponent<Image>().color = hexColor(255, 255, 255, 255); Highrank_Bool[j] = true; Own_Count += 1;
                        // Sets j past the end to leave the loop after the first claim.
                        j = allSlots_Highrank.Count + 1;
                    }
                } // Serve - Combination Highrank
                // Only the first primary slot is checked. A single base item may count toward the
                // highrank, primary and secondary rows in the same pass.
                Slot TempSlot_Primary = allSlots_Primary[0].GetComponent<Slot>(); string Primary_Check = TempSlot_Primary.CurrentItem.Enum_State();
                if (!TempSlot_Primary.IsEmpty)
                {
                    GameObject TempItem_Primary = allSlots_Primary[0].GetComponent<Slot>().Item_Image;
                    if (Base_Check == Primary_Check && Primary_Bool == false)
                    {
                        TempItem_Primary.GetComponent<Image>().color = hexColor(255, 255, 255, 255); Primary_Bool = true; Own_Count += 1;
                    }
                } // Combination Primary
                // Claims at most one secondary slot per base item, in list order.
                for (int j = 0; j < allSlots_Secondary.Count; j++)
                {
                    GameObject TempItem_Secondary = allSlots_Secondary[j].GetComponent<Slot>().Item_Image;
                    Slot TempSlot_Secondary = allSlots_Secondary[j].GetComponent<Slot>();
                    string Secondary_Check = TempSlot_Secondary.CurrentItem.Enum_State();
                    if (Base_Check == Secondary_Check && Secondary_Bool[j] == false)
                    {
                        TempItem_Secondary.GetComponent<Image>().color = hexColor(255, 255, 255, 255); Secondary_Bool[j] = true; Own_Count += 1;
                        j = allSlots_Secondary.Count + 1;
                    }
                } // Combination Secondary
            }
        }
        // Only rows of 2 or 3 secondary slots set the button here. For other sizes the button
        // keeps whatever state it already had.
        if (allSlots_Secondary.Count == 2)
        {
            if (Secondary_Bool[0] == true && Secondary_Bool[1] == true) { Reinforce_Button.SetActive(true); }
            else if (Secondary_Bool[0] == false || Secondary_Bool[1] == false) { Reinforce_Button.SetActive(false); }
        } else if (allSlots_Secondary.Count == 3)
        {
            if (Secondary_Bool[0] == true && Secondary_Bool[1] == true && Secondary_Bool[2] == true) { Reinforce_Button.SetActive(true); }
            else if (Secondary_Bool[0] == false || Secondary_Bool[1] == false || Secondary_Bool[2] == false) { Reinforce_Button.SetActive(false); }
        }
    }

    /// <summary>
    /// Opens the confirm popup. Its buy button is rewired to Reinforce_Action, so the work happens
    /// only when the player confirms.
    /// </summary>
    public void Reinforce_Check_Popup()
    {
        audio.PlayOneShot(Upgrade_Sound);

        Popup_Obj.SetActive(true); Purchase_Popup.SetActive(true);
        Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Purchase_Text.text = Json_Translation_Script.Translation_Inven(11);
        // Removing the script-added listeners first stops an action from an earlier popup, such as
        // sell or slot purchase, from also firing on this click.
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners(); 
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.AddListener(() => Reinforce_Action());

    }
    /// <summary>
    /// Confirmed reinforce or combination. It checks gold against the primary item's cost, runs the
    /// primary item's calculation, consumes one base item for each secondary slot and saves. It
    /// then places a result item through Item_Create, reloads the category, equips the slot
    /// reported by Item_Create and records updated weight and counters.
    /// </summary>
    void Reinforce_Action()
    {
        Profile_Panel TempProfile = Profile_Obj.GetComponent<Profile_Panel>(); int Entire_Gold = TempProfile.Entire_Gold_Return();
        Slot Temp_Primary_Check = allSlots_Primary[0].GetComponent<Slot>(); int Needed_Cost = 0;
        // The cost type follows the primary slot's Slot_Type. If it is neither "Combination" nor
        // "Reinforce", Needed_Cost stays 0 and the gold check always passes.
        if (Temp_Primary_Check.Slot_Type == "Combination") { Needed_Cost = Temp_Primary_Check.CurrentItem.Combination_Cost_Return(); }
        else if (Temp_Primary_Check.Slot_Type == "Reinforce") { Needed_Cost = Temp_Primary_Check.CurrentItem.Reinforce_Cost_Return(); }

        // The player must have at least the needed gold; equal gold is enough.
        if (Entire_Gold >= Needed_Cost)
        {
            if (Temp_Primary_Check.Slot_Type == "Combination") { Temp_Primary_Check.CurrentItem.Combination_Caculation(); }
            else if (Temp_Primary_Check.Slot_Type == "Reinforce") { Temp_Primary_Check.CurrentItem.Reinforce_Caculation(); }

            // Same one-claim-per-secondary-slot rule as ItemOwn_Check, so each required item
            // removes exactly one base item.
            bool[] ItemCheck_Bool = new bool[allSlots_Secondary.Count];
            for (int x = 0; x < allSlots_Secondary.Count; x++) { ItemCheck_Bool[x] = false; }
            int Regit_Count = 0;

            for (int i = 0; i < allSlots_Base.Count; i++)
            {
                Slot Temp_Slot_Base = allSlots_Base[i].GetComponent<Slot>();
                if (!Temp_Slot_Base.IsEmpty) 
                { 
                    string Base_Check = Temp_Slot_Base.CurrentItem.Enum_State(); 
                    for (int j = 0; j < allSlots_Secondary.Count; j++) 
                    { 
                        Slot Temp_Slot_Secondary = allSlots_Secondary[j].GetComponent<Slot>(); string Secondary_Check = Temp_Slot_Secondary.CurrentItem.Enum_State(); 
                        if (Base_Check == Secondary_Check && ItemCheck_Bool[j] == false) 
                        { 
                            // Popping the slot's stack removes its item; Regit_Count tracks how
                            // many slots this frees.
                            Temp_Slot_Base.items.Pop(); ItemCheck_Bool[j] = true; Regit_Count += 1; 
                            j = allSlots_Secondary.Count + 1; 
                        } 
                    }
                }
            }

            // The free-slot count grows by the number of items consumed before it is saved.
            emptySlots_Base += Regit_Count;
            // The category to save is taken from the primary item's type, so base slots are saved
            // under that type's keys.
            if (Temp_Primary_Check.CurrentItem.Type.ToString() == "Sword") { SaveInventory_Sword(); }
            else if (Temp_Primary_Check.CurrentItem.Type.ToString() == "Shield") { SaveInventory_Shield(); }
            else if (Temp_Primary_Check.CurrentItem.Type.ToString() == "Armor") { SaveInventory_Armor(); }

            // Item_Create_Prefab's component carries out the placement and reports the slot it
            // used through Creat_SlotNum.
            Item_Create TempItem_Create_Script = Item_Create_Prefab.GetComponent<Item_Create>();
            if (!Temp_Primary_Check.IsEmpty)
            {
                // Item_PlaceEmpty receives the content key plus the primary item's name, type and
                // grade strings. The save above has already put the popped items into that key.
                // The category reload afterwards rebuilds the slots from PlayerPrefs.
                if (Temp_Primary_Check.CurrentItem.Type.ToString() == "Sword") { TempItem_Create_Script.Item_PlaceEmpty("content_Sword", Temp_Primary_Check.CurrentItem.Name.ToString(), Temp_Primary_Check.CurrentItem.Type.ToString(), Temp_Primary_Check.CurrentItem.Grade.ToString()); Catagory_Sword(); }
                else if(Temp_Primary_Check.CurrentItem.Type.ToString() == "Shield") { TempItem_Create_Script.Item_PlaceEmpty("content_Shield", Temp_Primary_Check.CurrentItem.Name.ToString(), Temp_Primary_Check.CurrentItem.Type.ToString(), Temp_Primary_Check.CurrentItem.Grade.ToString()); Catagory_Shield(); }
                else if(Temp_Primary_Check.CurrentItem.Type.ToString() == "Armor") { TempItem_Create_Script.Item_PlaceEmpty("content_Armor", Temp_Primary_Check.CurrentItem.Name.ToString(), Temp_Primary_Check.CurrentItem.Type.ToString(), Temp_Primary_Check.CurrentItem.Grade.ToString()); Catagory_Armor(); }
            }

            // The reported slot becomes both the selection and, below, the equipped slot for its
            // type.
            Current_Slot = TempItem_Create_Script.Creat_SlotNum; Slot Current_Slot_Check = allSlots_Base[Current_Slot].GetComponent<Slot>();
            // Same per-grade stat writes as Equip_Atction_Button, but with no weight-limit check
            // before equipping.
            if (Current_Slot_Check.CurrentItem.Type.ToString() == "Sword") { PlayerPrefs.SetInt("Sword_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Sword_ItemName", Current_Slot_Check.CurrentItem.Name.ToString()); if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Current_Slot_Check.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Current_Slot_Check.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Current_Slot_Check.CurrentItem.Common_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Current_Slot_Check.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Current_Slot_Check.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Current_Slot_Check.CurrentItem.Rare_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Current_Slot_Check.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Current_Slot_Check.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Current_Slot_Check.CurrentItem.Unique_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Current_Slot_Check.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Current_Slot_Check.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Current_Slot_Check.CurrentItem.Legendary_Weight); } Equip_Point(); }
            else if (Current_Slot_Check.CurrentItem.Type.ToString() == "Shield") { PlayerPrefs.SetInt("Shield_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Shield_ItemName", Current_Slot_Check.CurrentItem.Name.ToString()); if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Current_Slot_Check.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Current_Slot_Check.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Current_Slot_Check.CurrentItem.Common_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Current_Slot_Check.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Current_Slot_Check.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Current_Slot_Check.CurrentItem.Rare_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Current_Slot_Check.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Current_Slot_Check.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Current_Slot_Check.CurrentItem.Unique_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Current_Slot_Check.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Current_Slot_Check.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Current_Slot_Check.CurrentItem.Legendary_Weight); } Equip_Point(); }
            else if (Current_Slot_Check.CurrentItem.Type.ToString() == "Armor") { PlayerPrefs.SetInt("Armor_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Armor_ItemName", Current_Slot_Check.CurrentItem.Name.ToString()); if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Current_Slot_Check.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Current_Slot_Check.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Current_Slot_Check.CurrentItem.Common_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Current_Slot_Check.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Current_Slot_Check.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Current_Slot_Check.CurrentItem.Rare_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Current_Slot_Check.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Current_Slot_Check.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Current_Slot_Check.CurrentItem.Unique_Weight); } else if (Current_Slot_Check.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Current_Slot_Check.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Current_Slot_Check.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Current_Slot_Check.CurrentItem.Legendary_Weight); } Equip_Point(); }

            // Current weight is the sum of the three stored equipment weights, so it has to be
            // recomputed after any one of them changes.
            PlayerPrefs.SetInt("KillBoss2_Current_Weight", PlayerPrefs.GetInt("KillBoss2_Sword_Weight") + PlayerPrefs.GetInt("KillBoss2_Shield_Weight") + PlayerPrefs.GetInt("KillBoss2_Armor_Weight"));
            TempProfile.Profile_Stat_Post();

            // Adds one to each of two persistent counters.
            PlayerPrefs.SetInt("KillBoss2_Living_0", PlayerPrefs.GetInt("KillBoss2_Living_0") + 1);
            PlayerPrefs.SetInt("KillBoss2_Living_3", PlayerPrefs.GetInt("KillBoss2_Living_3") + 1);
        }
        else if (Entire_Gold < Needed_Cost) { Popup_Obj.SetActive(true); Notice_Popup.SetActive(true); Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Notice_Text.text = Json_Translation_Script.Translation_Inven(12); }
    }

    /// <summary>
    /// Thin wrappers so each category can be saved by name.
    /// </summary>
    public void SaveInventory_Sword() { SaveInventory("Inven_Sword"); } public void SaveInventory_Shield() { SaveInventory("Inven_Shield"); }
    public void SaveInventory_Armor() { SaveInventory("Inven_Armor"); }

    /// <summary>
    /// Serialises the base slots into `index-Name-Type-Grade;` records and stores them with the
    /// slot and free counts under the keys for Inven_Type. The caller must pass the type that
    /// matches the loaded list, because the list itself is not checked.
    /// </summary>
    public void SaveInventory(string Inven_Type)
    {
        // Empty slots add nothing, so an inventory with no items is saved as an empty string.
        string content = string.Empty;

        for (int i = 0; i < allSlots_Base.Count; i++)
        {
            Slot tmpSlot = allSlots_Base[i].GetComponent<Slot>();
            if (!tmpSlot.IsEmpty)
            {
                // The index written is the list index, which LoadInventory_Entire uses directly as
                // the slot to fill.
                content += i + "-" + tmpSlot.CurrentItem.Name.ToString() + "-" + tmpSlot.CurrentItem.Type.ToString() + "-" + tmpSlot.CurrentItem.Grade.ToString() + ";";
            }
        }

        // Any other type string builds the content but stores nothing.
        if (Inven_Type == "Inven_Sword") { PlayerPrefs.SetString("content_Sword", content); PlayerPrefs.SetInt("slots_Sword", slots_Base); PlayerPrefs.SetInt("emptySlots_Sword", emptySlots_Base); }
        else if (Inven_Type == "Inven_Shield") { PlayerPrefs.SetString("content_Shield", content); PlayerPrefs.SetInt("slots_Shield", slots_Base); PlayerPrefs.SetInt("emptySlots_Shield", emptySlots_Base); }
        else if (Inven_Type == "Inven_Armor") { PlayerPrefs.SetString("content_Armor", content); PlayerPrefs.SetInt("slots_Armor", slots_Base); PlayerPrefs.SetInt("emptySlots_Armor", emptySlots_Base); }
    }

    /// <summary>
    /// Two-step swap between base slots. The first call picks up a filled slot and greys it. The
    /// next call sets the destination, exchanges the two item stacks, redraws both frames and
    /// images, selects the destination and saves.
    /// </summary>
    public void MoveItem(GameObject clicked)
    {
        // A first click on an empty slot leaves from as null, so nothing is picked up.
        if (from == null)
        {
            if (!clicked.GetComponent<Slot>().IsEmpty)
            {
                from = clicked.GetComponent<Slot>();
                // Grey 100 marks the picked-up slot until the swap recolours it.
                from.Item_Image.GetComponent<Image>().color = hexColor(100, 100, 100, 255);
            }
        }
        else if (to == null) { to = clicked.GetComponent<Slot>(); }

        // Runs as soon as both ends are set; a destination equal to the source also goes through
        // the swap.
        if (to != null && from != null)
        {
            // The destination's stack is copied before from's items are added to it, so the swap
            // can give them back to the source.
            Stack<Item> tmpTo = new Stack<Item>(to.Items);
            // After AddItems, the destination's CurrentItem is the moved item, and it drives the
            // frame and image settings below.
            to.AddItems(from.Items);

            // Slot_Num text minus one gives the list index. For example, label "3" refers to
            // allSlots_Base[2].
            if (to.CurrentItem.Grade == WeaponGrade.Common) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common; }
            else if (to.CurrentItem.Grade == WeaponGrade.Rare) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Rare; }
            else if (to.CurrentItem.Grade == WeaponGrade.Unique) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Unique; }
            else if (to.CurrentItem.Grade == WeaponGrade.Legendary) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Legendary; }

            // Offsets and scales per type, matching those used in LoadInventory_Entire.
            if (to.CurrentItem.Type == WeaponType.Sword) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(-19.6f, 8.3f, 0f); allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.48f, 0.48f, 1f); }
            else if (to.CurrentItem.Type == WeaponType.Shield) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(-3f, -3f, 0f); allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f, 0.5f, 1f); }
            else if (to.CurrentItem.Type == WeaponType.Armor) { allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f); allSlots_Base[int.Parse(to.Slot_Num.text) - 1].transform.FindChild("Item_Image").GetComponent<RectTransform>().localScale = new Vector3(0.48f, 0.48f, 1f); }

            // If the destination was empty, the move leaves the source empty: its item image goes
            // transparent and its frame returns to the common sprite.
            if (tmpTo.Count == 0) { from.ClearSlot(); from.Item_Image.GetComponent<Image>().color = hexColor(0, 0, 0, 0); allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common; }
            else
            {
                // Otherwise the old destination items go into the source, which is shown at full
                // colour with a frame for their grade.
                from.AddItems(tmpTo); from.Item_Image.GetComponent<Image>().color = hexColor(255, 255, 255, 255);
                if (from.CurrentItem.Grade == WeaponGrade.Common) { allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Common; }
                else if (from.CurrentItem.Grade == WeaponGrade.Rare) { allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Rare; }
                else if (from.CurrentItem.Grade == WeaponGrade.Unique) { allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Unique; }
                else if (from.CurrentItem.Grade == WeaponGrade.Legendary) { allSlots_Base[int.Parse(from.Slot_Num.text) - 1].GetComponent<Image>().sprite = slotSprite_Legendary; }
            }

            // The selection follows the moved item to its new slot.
            Current_Slot = int.Parse(to.Slot_Num.text) - 1; Select_Point();
            // The type of the destination's top item chooses which category keys receive the saved
            // layout.
            if (to.items.Peek().Type == WeaponType.Sword) { SaveInventory_Sword(); }
            else if (to.items.Peek().Type == WeaponType.Shield) { SaveInventory_Shield(); }
            else if (to.items.Peek().Type == WeaponType.Armor) { SaveInventory_Armor(); }
            
            // Resets both ends so the next call starts a new move.
            to = null; from = null;
        }
    }

    /// <summary>
    /// Shows a notice (translation 13) and nothing else.
    /// </summary>
    public void Move_Equipped()
    {
        Popup_Obj.SetActive(true); Notice_Popup.SetActive(true); Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Notice_Text.text = Json_Translation_Script.Translation_Inven(13);
    }

    /// <summary>
    /// Shows the lock at the right edge only when the last slot sits exactly at x = 455. That
    /// happens when the view is scrolled fully right, or when there are exactly eight slots.
    /// </summary>
    public void MoveRock_Check()
    {
        int Temp_Slot = allSlots_Base.Count - 1;
        GameObject TempSlot = allSlots_Base[Temp_Slot];
        RectTransform TempRect = TempSlot.GetComponent<RectTransform>();

        // The two checks cover all cases, so the lock is always set to one state or the other.
        if ((int)TempRect.localPosition.x != (slotSize * 4 - slotSize / 2)) {MoveRight_Rock.SetActive(false); }
        if ((int)TempRect.localPosition.x == (slotSize * 4 - slotSize / 2)) { MoveRight_Rock.SetActive(true); }
    }

    /// <summary>
    /// Opens the purchase popup for extra slots. The buy button is rewired to MoveRock_Plus after
    /// clearing script-added listeners.
    /// </summary>
    public void MoveRock_Buy_Popup()
    {
        Popup_Obj.SetActive(true); Purchase_Popup.SetActive(true);
        Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Purchase_Text.text = Json_Translation_Script.Translation_Inven(14);
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.AddListener(() => MoveRock_Plus());

    }
    /// <summary>
    /// Spends 10 diamonds to add three slots and three free slots to the category of the selected
    /// item, then reloads that category.
    /// </summary>
    void MoveRock_Plus()
    {
        Profile_Panel TempProfile = Profile_Obj.GetComponent<Profile_Panel>(); int Entire_Dia = TempProfile.Entire_Dia_Return(); 
        // Exactly 10 diamonds is enough.
        if (Entire_Dia >= 10)
        {
            TempProfile.Entire_Dia_Minus(10);
            // The category is taken from the top item in the selected slot, so that slot must hold
            // an item. After the reload, eight slots become eleven, and indices 8 to 10 start
            // hidden at x = 585, 715 and 845.
            if (allSlots_Base[Current_Slot].GetComponent<Slot>().items.Peek().Type == WeaponType.Sword)
            { PlayerPrefs.SetInt("slots_Sword", PlayerPrefs.GetInt("slots_Sword") + 3); PlayerPrefs.SetInt("emptySlots_Sword", PlayerPrefs.GetInt("emptySlots_Sword") + 3); Catagory_Sword(); }
            else if (allSlots_Base[Current_Slot].GetComponent<Slot>().items.Peek().Type == WeaponType.Shield)
            { PlayerPrefs.SetInt("slots_Shield", PlayerPrefs.GetInt("slots_Shield") + 3); PlayerPrefs.SetInt("emptySlots_Shield", PlayerPrefs.GetInt("emptySlots_Shield") + 3); Catagory_Shield(); }
            else if (allSlots_Base[Current_Slot].GetComponent<Slot>().items.Peek().Type == WeaponType.Armor)
            { PlayerPrefs.SetInt("slots_Armor", PlayerPrefs.GetInt("slots_Armor") + 3); PlayerPrefs.SetInt("emptySlots_Armor", PlayerPrefs.GetInt("emptySlots_Armor") + 3); Catagory_Armor(); }
            // Adds one to a persistent counter after a slot purchase.
            PlayerPrefs.SetInt("KillBoss2_Living_7", PlayerPrefs.GetInt("KillBoss2_Living_7") + 1);
        }
        else if (Entire_Dia < 10)
        {
            // Not enough diamonds: a notice is shown and nothing is spent.
            Popup_Obj.SetActive(true); Notice_Popup.SetActive(true); Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Notice_Text.text = Json_Translation_Script.Translation_Inven(15);
        }
    }

    /// <summary>
    /// Scrolls the base row one slot to the left on screen, unless the last slot is already at the
    /// right edge. For example, with eleven slots the last one moves 845 → 715 → 585 → 455, which
    /// takes three presses.
    /// </summary>
    public void MoveRight()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        int Temp_Slot = allSlots_Base.Count - 1;
        GameObject TempSlot = allSlots_Base[Temp_Slot];
        RectTransform TempRect = TempSlot.GetComponent<RectTransform>();

        // The int cast means the check compares whole-unit positions.
        if ((int)TempRect.localPosition.x != (slotSize * 4 - slotSize / 2))
        {
            for (int i = 0; i + 1 <= allSlots_Base.Count; i++)
            {
                GameObject tmpSlot = allSlots_Base[i];
                RectTransform tmpRect = tmpSlot.GetComponent<RectTransform>();
                // Every slot moves, hidden or not, so the spacing between slots stays at 130.
                tmpRect.localPosition -= new Vector3(slotSize, 0);

                // A slot that reaches x ≤ 455 is shown; one pushed below -455 is hidden.
                if ((int)tmpRect.localPosition.x <= (slotSize * 4 - slotSize / 2)) { tmpSlot.SetActive(true); }
                if ((int)tmpRect.localPosition.x < (-slotSize * 4 + slotSize / 2)) { tmpSlot.SetActive(false); }
            }
            Select_Point(); Equip_Point();
        }
        // Checked after the shift, so the lock appears on the press that brings the last slot to
        // the edge.
        MoveRock_Check();
    }

    /// <summary>
    /// Mirror of MoveRight: shifts every slot right by 130 unless the first slot is already at
    /// -455, showing or hiding slots as they cross the window edges.
    /// </summary>
    public void MoveLeft()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        GameObject TempSlot = allSlots_Base[0];
        RectTransform TempRect = TempSlot.GetComponent<RectTransform>();

        // At the left edge the press changes nothing except the lock check.
        if ((int)TempRect.localPosition.x != (-slotSize * 4 + slotSize / 2))
        {
            for (int i = 0; i + 1 <= allSlots_Base.Count; i++)
            {
                GameObject tmpSlot = allSlots_Base[i];
                RectTransform tmpRect = tmpSlot.GetComponent<RectTransform>();
                tmpRect.localPosition += new Vector3(slotSize, 0);

                if ((int)tmpRect.localPosition.x >= (-slotSize * 4 + slotSize / 2)) { tmpSlot.SetActive(true); }
                if ((int)tmpRect.localPosition.x > (slotSize * 4 - slotSize / 2)) { tmpSlot.SetActive(false); }
            }
            Select_Point(); Equip_Point();
        }
        MoveRock_Check();
    }

    /// <summary>
    /// Places the select icon 55 units above and the move icon 55 units below the current slot.
    /// Both are hidden when the slot's Obj_Activity is false, so they disappear when the selection
    /// scrolls out of view.
    /// </summary>
    public void Select_Point()
    {
        RectTransform Current_Slot_Rect = allSlots_Base[Current_Slot].GetComponent<RectTransform>();
        RectTransform Select_Icon_Rect = Select_Icon.GetComponent<RectTransform>();
        RectTransform Move_Icon_Rect = Move_Icon.GetComponent<RectTransform>();
        if(allSlots_Base[Current_Slot].GetComponent<Slot>().Obj_Activity == true)
        { 
            Select_Icon.SetActive(true); Move_Icon.SetActive(true);
            // Icon positions copy the slot's local position, so they rely on the icons sharing the
            // slots' parent space.
            Select_Icon_Rect.localPosition = Current_Slot_Rect.localPosition + new Vector3(0, 55, 0); Move_Icon_Rect.localPosition = Current_Slot_Rect.localPosition + new Vector3(0, -55, 0);
        }
        else if (allSlots_Base[Current_Slot].GetComponent<Slot>().Obj_Activity == false) { Select_Icon.SetActive(false); Move_Icon.SetActive(false); }
    }

    /// <summary>
    /// Each press passes the current slot to MoveItem. The first press picks up the source, the
    /// next sets the destination, and the icon sprite flips with Move_Bool.
    /// </summary>
    public void Move_Activity()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        // Move_Bool is set true even if the slot is empty and nothing was picked up.
        if (!Move_Bool) { MoveItem(allSlots_Base[Current_Slot].gameObject); Move_Icon.GetComponent<Image>().sprite = Move_Press; Move_Bool = true; }
        else { MoveItem(allSlots_Base[Current_Slot].gameObject); Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; }
    }

    /// <summary>
    /// Positions the equipped marker under the slot recorded as equipped for the current item's
    /// type.
    /// </summary>
    void Equip_Point()
    {
        // If a move is still pending (for example after scrolling), the current slot is passed to
        // MoveItem as the destination, which finishes the move.
        if (Move_Bool) { MoveItem(allSlots_Base[Current_Slot].gameObject); Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; }

        Slot Current_Slot_Check = allSlots_Base[Current_Slot].GetComponent<Slot>();
        RectTransform Equip_Check_Rect = allSlots_Base[0].GetComponent<RectTransform>();
        int Temp_Equip_Check = 0;

        // The stored equip index is chosen by the current slot's item type; a key never written
        // reads as 0.
        if (Current_Slot_Check.CurrentItem.Type.ToString() == "Sword") { Temp_Equip_Check = PlayerPrefs.GetInt("Sword_Equip"); }
        else if (Current_Slot_Check.CurrentItem.Type.ToString() == "Shield") { Temp_Equip_Check = PlayerPrefs.GetInt("Shield_Equip"); }
        else if (Current_Slot_Check.CurrentItem.Type.ToString() == "Armor") { Temp_Equip_Check = PlayerPrefs.GetInt("Armor_Equip"); }

        // The marker is shown only if the equipped slot is in view, and it sits 55 units below
        // that slot.
        if (allSlots_Base[Temp_Equip_Check].GetComponent<Slot>().Obj_Activity == true) 
        { 
            Equipped_Icon.SetActive(true); 
            Equip_Check_Rect = allSlots_Base[Temp_Equip_Check].GetComponent<RectTransform>(); 
            RectTransform Equipped_Icon_Rect = Equipped_Icon.GetComponent<RectTransform>(); 
            Equipped_Icon_Rect.localPosition = Equip_Check_Rect.localPosition + new Vector3(0, -55, 0);
        }
        else if (allSlots_Base[Temp_Equip_Check].GetComponent<Slot>().Obj_Activity == false) { Equipped_Icon.SetActive(false); }
    }

    /// <summary>
    /// Equips the selected item if the weight allows it. The total is the candidate's weight plus
    /// the stored weights of the other two kinds. For example, 12 + shield 8 + armor 15 = 35
    /// against a limit of 40 equips, while a limit of 30 shows the notice.
    /// </summary>
    public void Equip_Atction_Button()
    {
        audio.PlayOneShot(Entire_Button_Sound);
        Slot Select_Slot = allSlots_Base[Current_Slot].GetComponent<Slot>();
        int Total_Weight = 0; int Limit_Weight = 0;
        // The weight of the item being replaced is left out, so swapping within a kind counts only
        // the new item.
        if (Select_Slot.CurrentItem.Type == WeaponType.Sword) { Total_Weight += Select_Slot.CurrentItem.Weight_Grade_Return(); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Shield_Weight"); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Armor_Weight"); }
        else if (Select_Slot.CurrentItem.Type == WeaponType.Shield) { Total_Weight += Select_Slot.CurrentItem.Weight_Grade_Return(); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Sword_Weight"); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Armor_Weight"); }
        else if (Select_Slot.CurrentItem.Type == WeaponType.Armor) { Total_Weight += Select_Slot.CurrentItem.Weight_Grade_Return(); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Sword_Weight"); Total_Weight += PlayerPrefs.GetInt("KillBoss2_Shield_Weight"); }
        // The limit is read from PlayerPrefs each time.
        Limit_Weight = PlayerPrefs.GetInt("KillBoss2_Value_Weight");

        if (Total_Weight <= Limit_Weight)
        {
            // Stores the equipped slot index and item name, then the two stats and weight for the
            // item's grade. Equip_Point then moves the marker to this slot.
            if (Select_Slot.CurrentItem.Type.ToString() == "Sword") { PlayerPrefs.SetInt("Sword_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Sword_ItemName", Select_Slot.CurrentItem.Name.ToString()); if (Select_Slot.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Select_Slot.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Select_Slot.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Select_Slot.CurrentItem.Common_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Select_Slot.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Select_Slot.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Select_Slot.CurrentItem.Rare_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Select_Slot.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Select_Slot.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Select_Slot.CurrentItem.Unique_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Sword_AtkPower", Select_Slot.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Sword_AtkSpeed", Select_Slot.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Sword_Weight", Select_Slot.CurrentItem.Legendary_Weight); } Equip_Point(); }
            else if (Select_Slot.CurrentItem.Type.ToString() == "Shield") { PlayerPrefs.SetInt("Shield_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Shield_ItemName", Select_Slot.CurrentItem.Name.ToString()); if (Select_Slot.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Select_Slot.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Select_Slot.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Select_Slot.CurrentItem.Common_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Select_Slot.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Select_Slot.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Select_Slot.CurrentItem.Rare_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Select_Slot.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Select_Slot.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Select_Slot.CurrentItem.Unique_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Shield_Shield", Select_Slot.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Shield_Repair", Select_Slot.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Shield_Weight", Select_Slot.CurrentItem.Legendary_Weight); } Equip_Point(); }
            else if (Select_Slot.CurrentItem.Type.ToString() == "Armor") { PlayerPrefs.SetInt("Armor_Equip", Current_Slot); PlayerPrefs.SetString("KillBoss2_Armor_ItemName", Select_Slot.CurrentItem.Name.ToString()); if (Select_Slot.CurrentItem.Grade == WeaponGrade.Common) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Select_Slot.CurrentItem.Common_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Select_Slot.CurrentItem.Common_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Select_Slot.CurrentItem.Common_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Rare) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Select_Slot.CurrentItem.Rare_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Select_Slot.CurrentItem.Rare_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Select_Slot.CurrentItem.Rare_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Unique) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Select_Slot.CurrentItem.Unique_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Select_Slot.CurrentItem.Unique_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Select_Slot.CurrentItem.Unique_Weight); } else if (Select_Slot.CurrentItem.Grade == WeaponGrade.Legendary) { PlayerPrefs.SetInt("KillBoss2_Armor_Fitness", Select_Slot.CurrentItem.Legendary_Stat_1); PlayerPrefs.SetInt("KillBoss2_Armor_Defense", Select_Slot.CurrentItem.Legendary_Stat_2); PlayerPrefs.SetInt("KillBoss2_Armor_Weight", Select_Slot.CurrentItem.Legendary_Weight); } Equip_Point(); }

            // Recomputes current weight from the three stored weights and refreshes the profile
            // display.
            PlayerPrefs.SetInt("KillBoss2_Current_Weight", PlayerPrefs.GetInt("KillBoss2_Sword_Weight") + PlayerPrefs.GetInt("KillBoss2_Shield_Weight") + PlayerPrefs.GetInt("KillBoss2_Armor_Weight"));
            Profile_Panel TempProfile = Profile_Obj.GetComponent<Profile_Panel>(); TempProfile.Profile_Stat_Post();
        }
        else if (Total_Weight > Limit_Weight)
        {
            Popup_Obj.SetActive(true); Notice_Popup.SetActive(true); Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Notice_Text.text = Json_Translation_Script.Translation_Inven(16);
        }
    }
    /// <summary>
    /// Opens the confirm popup and rewires its buy button to Sell_Button_Action after clearing
    /// script-added listeners.
    /// </summary>
    public void Sell_Button_Popup()
    {
        audio.PlayOneShot(Entire_Button_Sound);

        Popup_Obj.SetActive(true); Purchase_Popup.SetActive(true);
        Purchase_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Purchase_Text.text = Json_Translation_Script.Translation_Inven(17);
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        Purchase_Popup.transform.FindChild("Buy_Button").gameObject.GetComponent<Button>().onClick.AddListener(() => Sell_Button_Action());
    }
    /// <summary>
    /// Sells the selected item unless it is the one equipped for its kind. It first cancels any
    /// pending move, then saves and reloads the category.
    /// </summary>
    void Sell_Button_Action()
    {
        // The pending move is dropped here instead of being finished, so the slot being sold is
        // not also the source of a later swap.
        if (Move_Bool) { from = null; Move_Bool = false; Move_Icon.GetComponent<Image>().sprite = Move_Natural; }
        int Equip_Num = 0; Slot Sell_Slot = allSlots_Base[Current_Slot].GetComponent<Slot>();
        if (Sell_Slot.CurrentItem.Type == WeaponType.Sword) { Equip_Num = PlayerPrefs.GetInt("Sword_Equip"); }
        else if (Sell_Slot.CurrentItem.Type == WeaponType.Shield) { Equip_Num = PlayerPrefs.GetInt("Shield_Equip"); }
        else if (Sell_Slot.CurrentItem.Type == WeaponType.Armor) { Equip_Num = PlayerPrefs.GetInt("Armor_Equip"); }

        // Comparing the equipped index with the selection blocks selling the equipped item; that
        // case shows notice 18.
        if (Equip_Num != Current_Slot)
        {
                    // The type string is read before SellItem, so the right category can still be
                    // saved and reloaded after the slot changes.
                    string Check_Type_1 = Sell_Slot.CurrentItem.Type.ToString(); Sell_Slot.SellItem();
                    // Saves before reloading, because the Catagory methods rebuild the slots from
                    // PlayerPrefs.
                    if (Check_Type_1 == "Sword") { SaveInventory_Sword(); Catagory_Sword(); }
                    else if (Check_Type_1 == "Shield") { SaveInventory_Shield(); Catagory_Shield(); }
                    else if (Check_Type_1 == "Armor") { SaveInventory_Armor(); Catagory_Armor(); }
                    // Adds one to a persistent counter after each sale.
                    PlayerPrefs.SetInt("KillBoss2_Living_2", PlayerPrefs.GetInt("KillBoss2_Living_2") + 1);
        }
        else if (Equip_Num == Current_Slot) { Popup_Obj.SetActive(true); Notice_Popup.SetActive(true); Notice_Text.font = Json_Translation_Script.Return_Font("Dimbo"); Notice_Text.text = Json_Translation_Script.Translation_Inven(18); }
    }

    /// <summary>
    /// Turns 0–255 channel values into the 0–1 range that Unity colours use; the Vector4 is
    /// converted to Color where it is assigned.
    /// </summary>
    Vector4 hexColor(float r, float g, float b, float a) 
    {
        // Float division keeps fractions; for example, 120 becomes about 0.47.
        return new Vector4(r / 255, g / 255, b / 255, a / 255);
    }
}
