/*
 * Gives an object a simpler health bar than Enemy_Hpbar_Script, with no difficulty scaling, shadow
 * bar, sounds or sprite stages. Start clones the bar prefab onto Canvas_Parent_Obj, sets health to
 * Health_MaxVal and turns Enemy_Defense into a damage multiplier. Each frame, Update keeps the bar
 * over the object and fires Damage_Apply, whose handler redraws the fill and destroys the object
 * and its bar once Health_CurrentVal reaches zero. Effect_Text_Create spawns floating damage or
 * critical text and briefly tints the sprites in Unit_Obj red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Etc_Hpbar_Script : MonoBehaviour
{

    public GameObject Canvas_Parent_Obj;
    public GameObject HpBar_Prefab;
    private GameObject HpBar_Prefab_Instantiate;
    private GameObject HpBar_Prefab_Child_Instantiate;
    private Vector3 HpBar_Prefab_Vector3;
    [HideInInspector]
    public Image HpBar_Prefab_Controll;
    private Transform Transform_HpBar_Prefab;
    private Transform Transform_This_Obj;
    private float Health_MaxValue_ControllType;
    [HideInInspector]
    public int Health_CurrentVal;
    public GameObject Damage_Text_Prefab;
    public GameObject Big_Text_Prefab;
    private GameObject Text_Instantiate;
    [HideInInspector]
    public string Text_Value;

    public delegate void DamageEvent();
    public event DamageEvent Damage_Apply;

    public float HpBar_Distance;
    public float Health_MaxVal;
    public float Enemy_Defense;
    public GameObject[] Unit_Obj = new GameObject[10];

	// Use this for initialization
    void Start()
    {
        HpBar_Prefab_Instantiate = Instantiate(HpBar_Prefab, this.transform.position, Quaternion.Euler(0, 0, 0)) as GameObject;
        Transform_HpBar_Prefab = HpBar_Prefab_Instantiate.GetComponent<Transform>();
        Transform_This_Obj = this.gameObject.GetComponent<Transform>();

        // Assigning the parent keeps the world scale, so the local scale is reset to 1 under the
        // canvas.
        HpBar_Prefab_Instantiate.transform.parent = Canvas_Parent_Obj.transform;
        HpBar_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
        Unit_MiniBar();

        HpBar_Prefab_Vector3 = new Vector3(0, HpBar_Distance, 0);
        // Truncates to int, so a max of 40.5 starts at 40.
        Health_CurrentVal = (int)Health_MaxVal;
        // Fill = current * this; a max of 40 with 10 health gives 0.25.
        Health_MaxValue_ControllType = (1f / Health_MaxVal);
        // Stored as 1/(0.01*defense+1), so defense 25 gives 0.8; this class does not read it
        // again.
        Enemy_Defense = 1f - (1f - 1f / (0.01f * (Enemy_Defense) + 1f));
        // Clears the event and adds one handler; Update fires the event without a null check, so
        // it relies on this subscription from Start.
        Damage_Apply = null;
        Damage_Apply += Ene_MaxHp_Damage_Apply;
    }

    void Update()
    {
        if (HpBar_Prefab_Controll != null)
        {
            Transform_HpBar_Prefab.position =
                Camera.main.ViewportToScreenPoint(
                Camera.main.WorldToViewportPoint((Transform_This_Obj.position
                + (Transform_This_Obj.localRotation * HpBar_Prefab_Vector3))));
            Transform_HpBar_Prefab.rotation = Transform_This_Obj.localRotation;
        }

        // Polled every frame, so health changes made elsewhere show on the next frame.
        Damage_Apply();
    }

    private void Unit_MiniBar()
    {
        // The bar prefab needs a child named "HpBar_Controll" with an Image.
        HpBar_Prefab_Child_Instantiate = HpBar_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;
        HpBar_Prefab_Controll = HpBar_Prefab_Child_Instantiate.GetComponent<Image>();
    }

    private void Ene_MaxHp_Damage_Apply()
    {
        // At zero, health clamps and both objects are queued for destruction; Destroy finishes
        // after the current frame's updates, so the fill write below still reaches the bar.
        if (Health_CurrentVal <= 0)
        {
            Health_CurrentVal = 0;
            Destroy(HpBar_Prefab_Instantiate);
            Destroy(this.gameObject);
        }
        HpBar_Prefab_Controll.fillAmount = Health_CurrentVal * Health_MaxValue_ControllType;
    }

    /// <summary>
    /// Text_Type is expected to be "Damage" or "Big"; the text goes 100 units left of the object.
    /// </summary>
    public void Effect_Text_Create(string Text_Type)
    {
        if (Text_Type == "Damage")
        {
            Text_Instantiate = Instantiate(Damage_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            Text_Instantiate.GetComponent<Text>().text = Text_Value; ;
        }
        else if (Text_Type == "Big")
        {
            Text_Instantiate = Instantiate(Big_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            Text_Instantiate.GetComponent<Text>().text = "CRITICAL\n" + Text_Value;
        }
        Text_Instantiate.transform.parent = Canvas_Parent_Obj.transform;
        Text_Instantiate.GetComponent<Text>().transform.localScale = new Vector3(1, 1, 0);
        Text_Instantiate.GetComponent<Effect_Text_Script>().Create_Tran = Transform_This_Obj;
        // Tints after the text is placed; the red turns back to white 0.05 s later through
        // DelayTime.
        Unit_ImpactColor("Red");
    }

    /// <summary>
    /// Reads indexes 0 to 9, so Unit_Obj needs at least ten slots; empty slots are skipped.
    /// </summary>
    private void Unit_ImpactColor(string Temp_String)
    {
        if (Temp_String == "Red")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(229, 153, 153, 255);
                }
            }
            StartCoroutine(DelayTime(0.05f));
        }
        else if (Temp_String == "White")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = Color.white;
                }
            }
        }
    }

    IEnumerator DelayTime(float Temp_Float)
    {
        yield return new WaitForSeconds(Temp_Float);
        Unit_ImpactColor("White");
    }

    /// <summary>
    /// Maps 0–255 channels to 0–1; the Vector4 converts implicitly to Color when assigned.
    /// </summary>
    Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
    }
}
