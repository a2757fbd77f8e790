/*
 * Keeps an enemy's health bar on a canvas. Start clones the bar prefab under Canvas_Parent_Obj,
 * fills health to Health_MaxVal, scales defense by PlayManager.Stage_Level and then turns defense
 * into a damage multiplier. Health_CurrentVal is public, and this class only clamps it, so it is
 * lowered elsewhere; after that, a call to Effect_Text_Create spawns floating text, flashes the
 * sprites, starts the lagging shadow bar and advances Enemy_Sprite_Script's damage stages. Each
 * frame, Update moves the bar over the enemy and fires Damage_Apply, whose handler redraws the
 * fill and runs the death sequence once health reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Enemy_Hpbar_Script : MonoBehaviour
{

    /// <summary>
    /// Chooses the death handling: Boss ends the game with victory, while Monster and Etc_Ene
    /// destroy the parent object; any other value only clamps and redraws.
    /// </summary>
    public _Unit Enum_Unit;
    public GameObject Canvas_Parent_Obj;
    public GameObject HpBar_Prefab;
    private GameObject HpBar_Prefab_Instantiate;
    private GameObject HpBar_Prefab_Child_Instantiate;
    [HideInInspector]
    public Vector3 HpBar_Prefab_DisVector3;
    [HideInInspector]
    public Image HpBar_Prefab_Controll;
    private Transform Transform_HpBar_Prefab;
    private Transform Transform_This_Obj;
    /// <summary>
    /// Optional second fill image; if it is left empty, Unit_MiniBar points it at the clone's
    /// child, so both fill writes go to one image.
    /// </summary>
    public Image HpBar_UI_Controll;
    /// <summary>
    /// Lagging fill image; when it is set, Health_Text is also updated, so Health_Text must be
    /// assigned with it.
    /// </summary>
    public Image HpBar_UI_Controll_Shadow;
    public Text Health_Text;
    /// <summary>
    /// Reciprocal of Health_MaxVal, so fill = current * this; a max of 200 gives 0.005, and 50
    /// health fills 0.25.
    /// </summary>
    private float Health_MaxValue_ControllType;
    [HideInInspector]
    public int Health_CurrentVal;
    /// <summary>
    /// Fill fraction that the shadow bar shrinks toward.
    /// </summary>
    private float Health_CurrentVal_Shadow;
    public GameObject Damage_Text_Prefab;
    public GameObject Big_Text_Prefab;
    public GameObject Potion_Text_Prefab;
    private GameObject Text_Instantiate;
    [HideInInspector]
    public string Damage_Text_Value;
    [HideInInspector]
    public string Potion_Text_Value;

    public delegate void DamageEvent();
    public event DamageEvent Damage_Apply;

    public float HpBar_Distance;
    public float Health_MaxVal;
    /// <summary>
    /// Holds a defense stat in the Inspector; after Start it holds the multiplier
    /// 1/(0.01*defense+1).
    /// </summary>
    public float Enemy_Defense;
    public Text Enemy_Defense_Text;
    /// <summary>
    /// Unit_ImpactColor reads indexes 0 to 9, so the array needs at least ten slots; empty slots
    /// are skipped.
    /// </summary>
    public GameObject[] Unit_Obj = new GameObject[10];
    public Enemy_Sprite_Script Enemy_Sprite_Script;

    [HideInInspector]
    public bool Fixed_Bool;
    public Vector3 Fixed_Unit;

    public GameObject Death_Blood_Prefab;
    public Vector3 Death_Blood_Vector3;

    public GameObject Death_Cloud_Prefab;
    public Vector3 Death_Cloud_Vector3;

    public Animator Boss_Ani;
    public Animator Boss_Shadow;
    public AudioClip Boss_Damge_Sound;
    public AudioClip Boss_Potion_Sound;

    void Start()
    {
        HpBar_Prefab_Instantiate = Instantiate(HpBar_Prefab, this.transform.position, Quaternion.Euler(0, 0, 0)) as GameObject;
        Transform_HpBar_Prefab = HpBar_Prefab_Instantiate.GetComponent<Transform>();
        Transform_This_Obj = this.gameObject.GetComponent<Transform>();

        HpBar_Prefab_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
        // SetParent keeps the world scale, so the local scale is reset to 1 under the canvas.
        HpBar_Prefab_Instantiate.GetComponent<RectTransform>().transform.localScale = new Vector3(1, 1, 1);
        Unit_MiniBar();

        HpBar_Prefab_DisVector3 = new Vector3(0, HpBar_Distance, 0);
        // Truncates to int, so a max of 99.9 starts at 99.
        Health_CurrentVal = (int)Health_MaxVal;
        if( HpBar_UI_Controll_Shadow != null)
        {
            Health_Text.text = Health_CurrentVal.ToString();
        }
        Health_MaxValue_ControllType = (1f / Health_MaxVal);
        // Easy keeps 40% and Normal keeps 70%, truncated: 55 becomes 22 or 38; Hard and any other
        // level keep the stat as set.
        if (PlayManager.Stage_Level == "Easy")
        {
            Enemy_Defense = (int)(Enemy_Defense * 0.4f);
        }
        else if (PlayManager.Stage_Level == "Normal")
        {
            Enemy_Defense = (int)(Enemy_Defense * 0.7f);
        }
        else if (PlayManager.Stage_Level == "Hard")
        {

        }

        // The text shows the scaled stat, before it is converted below.
        if (Enemy_Defense_Text != null)
        {
            Enemy_Defense_Text.text = Enemy_Defense.ToString();
        }

        // Simplifies to 1/(0.01*D+1): defense 0 gives 1 and 100 gives 0.5, so more defense gives a
        // smaller multiplier.
        Enemy_Defense = 1f - (1f - 1f / (0.01f * (Enemy_Defense) + 1f));
        // Clearing first leaves a single subscriber after Start.
        Damage_Apply = null;
        Damage_Apply += Ene_MaxHp_Damage_Apply;
        Fixed_Bool = true;
    }

    void Update()
    {
        if (HpBar_Prefab_Controll != null)
        {
            // World point, then viewport, then screen pixels, which places the bar on the canvas
            // over the rotated offset.
            Transform_HpBar_Prefab.position =
            Camera.main.ViewportToScreenPoint(
            Camera.main.WorldToViewportPoint((Transform_This_Obj.position
            + (Transform_This_Obj.localRotation * HpBar_Prefab_DisVector3))));
            Transform_HpBar_Prefab.rotation = Transform_This_Obj.localRotation;
        }

        if (Fixed_Bool)
        {
            Transform_This_Obj.localPosition = Transform_This_Obj.localRotation * Fixed_Unit;
        }


        // Runs every frame, so the fill and the death check follow Health_CurrentVal without
        // callers notifying this class.
        if (Damage_Apply != null)
        {
            Damage_Apply();
        }
    }

    private void Unit_MiniBar()
    {
        // The bar prefab needs a child named "HpBar_Controll" with an Image.
        HpBar_Prefab_Child_Instantiate = HpBar_Prefab_Instantiate.transform.FindChild("HpBar_Controll").gameObject;
        HpBar_Prefab_Controll = HpBar_Prefab_Child_Instantiate.GetComponent<Image>();
        if (HpBar_UI_Controll == null)
        {
            HpBar_UI_Controll = HpBar_Prefab_Controll;
        }
    }

    private void Ene_MaxHp_Damage_Apply()
    {
        if (Health_CurrentVal <= 0)
        {
            Health_CurrentVal = 0;
            if (Enum_Unit == _Unit.Boss)
            {
                // Unsubscribing makes victory and the death effects run once; the rest of this
                // call still runs, and Destroy finishes after the current frame's updates, so the
                // fill write below still reaches the bar.
                Damage_Apply -= Ene_MaxHp_Damage_Apply;
                PlayManager Temp_PlayManager = GameObject.Find("PlayManager").GetComponent<PlayManager>();
                Temp_PlayManager.Game_Victory = true;
                Temp_PlayManager.Game_Finish_Method(); Destroy(HpBar_Prefab_Instantiate);
                if (Boss_Ani != null)
                {
                    Boss_Ani.SetBool("Boss_Die", true);
                }
                if (Death_Blood_Prefab != null)
                {
                    Instantiate(Death_Blood_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Death_Blood_Vector3), Quaternion.identity);
                }
                if(Death_Cloud_Prefab != null)
                {
                Instantiate(Death_Cloud_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Death_Cloud_Vector3), Quaternion.identity);
                }
                if (Boss_Shadow != null)
                {
                    Boss_Shadow.enabled = true;
                }
            }
            else if (Enum_Unit == _Unit.Monster || Enum_Unit == _Unit.Etc_Ene)
            {
                if (Boss_Ani != null)
                {
                    Boss_Ani.SetBool("Boss_Die", true);
                }
                if (Death_Blood_Prefab != null)
                {
                    Instantiate(Death_Blood_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Death_Blood_Vector3), Quaternion.identity);
                }
                if (Death_Cloud_Prefab != null)
                {
                    Instantiate(Death_Cloud_Prefab, Transform_This_Obj.position + (Transform_This_Obj.localRotation * Death_Cloud_Vector3), Quaternion.identity);
                }
                if (Boss_Shadow != null)
                {
                    Boss_Shadow.enabled = true;
                }
                Destroy(HpBar_Prefab_Instantiate);
                Destroy(transform.parent.gameObject);
            }
        }

        // Caps health, for example after healing past the maximum.
        if (Health_CurrentVal > Health_MaxVal)
        {
            Health_CurrentVal = (int)Health_MaxVal;
        }


        if( HpBar_UI_Controll_Shadow != null)
        {
            Health_Text.text = Health_CurrentVal.ToString();
        }
        // Writes the same fraction to both images; 30 of 120 health gives 0.25.
        HpBar_UI_Controll.fillAmount = HpBar_Prefab_Controll.fillAmount = Health_CurrentVal * Health_MaxValue_ControllType;
    }

    /// <summary>
    /// Text_Type is expected to be "Damage", "Big" or "Potion"; the spawned text goes 100 units
    /// left of the unit.
    /// </summary>
    public void Effect_Text_Create(string Text_Type)
    {
        if (Text_Type == "Damage")
        {
            Text_Instantiate = Instantiate(Damage_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            Text_Instantiate.GetComponent<Text>().text = Damage_Text_Value;
            Unit_ImpactColor("Red");
            if(HpBar_UI_Controll_Shadow != null)
            {
                // Records the new fraction as the shadow target and restarts the shrink;
                // CancelInvoke first keeps repeated hits from stacking several repeating calls.
                Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
                CancelInvoke("HealthBar_Delay_Method");
                InvokeRepeating("HealthBar_Delay_Method", 1.5f, 0.02f);
            }
            if(Boss_Damge_Sound != null)
            {
                audio.PlayOneShot(Boss_Damge_Sound);
            }
        }
        else if (Text_Type == "Big")
        {
            Text_Instantiate = Instantiate(Big_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            // Same as "Damage", with a "CRITICAL" line above the value.
            Text_Instantiate.GetComponent<Text>().text ="CRITICAL\n" + Damage_Text_Value;
            Unit_ImpactColor("Red");
            if (HpBar_UI_Controll_Shadow != null)
            {
                Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
                CancelInvoke("HealthBar_Delay_Method");
                InvokeRepeating("HealthBar_Delay_Method", 1.5f, 0.02f);
            }
            if (Boss_Damge_Sound != null)
            {
                audio.PlayOneShot(Boss_Damge_Sound);
            }
        }
        else if (Text_Type == "Potion")
        {
            Text_Instantiate = Instantiate(Potion_Text_Prefab, Transform_This_Obj.position + new Vector3(-100, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            Text_Instantiate.GetComponent<Text>().text = Potion_Text_Value;
            Unit_ImpactColor("Blue");
            if (HpBar_UI_Controll_Shadow != null)
            {
                // After healing, the shadow jumps straight to the new, larger fraction, because
                // HealthBar_Delay_Method only shrinks it.
                HpBar_UI_Controll_Shadow.fillAmount = Health_CurrentVal_Shadow = Health_CurrentVal * Health_MaxValue_ControllType;
            }
            if (Boss_Potion_Sound != null)
            {
                audio.PlayOneShot(Boss_Potion_Sound);
            }
        }
        Text_Instantiate.transform.SetParent(Canvas_Parent_Obj.transform);
        Text_Instantiate.GetComponent<Text>().transform.localScale = new Vector3(1, 1, 0);
        Text_Instantiate.GetComponent<Effect_Text_Script>().Create_Tran = Transform_This_Obj;

        if(this.Enemy_Sprite_Script != null)
        {
            // Runs after each text, so the sprite stage is checked against the health at that
            // moment.
            this.Enemy_Sprite_Script.EneSprite_Change();
        }

    }

    /// <summary>
    /// Red tints for 0.05 s and Blue for 0.2 s, after which DelayTime calls back with White; White
    /// has no delay and ends the chain.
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
        else if (Temp_String == "Blue")
        {
            for (int i = 0; i < 10; i++)
            {
                if (Unit_Obj[i] != null)
                {
                    Unit_Obj[i].GetComponent<SpriteRenderer>().color = hexColor(197, 255, 64, 255);
                }
            }
            StartCoroutine(DelayTime(0.2f));
        }
        else if(Temp_String == "White")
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
    /// Shrinks 0.001 every 0.02 s, which is 0.05 per second, so going from 1.0 to 0.75 takes about
    /// 5 s after the 1.5 s wait; it stops once below the target, so it ends up to 0.001 under it.
    /// </summary>
    private void HealthBar_Delay_Method()
    {
        HpBar_UI_Controll_Shadow.fillAmount -= 0.001f;
        if(HpBar_UI_Controll_Shadow.fillAmount < Health_CurrentVal_Shadow)
        {
            CancelInvoke("HealthBar_Delay_Method");
        }
    }
    /// <summary>
    /// Maps 0–255 channels to 0–1; the Vector4 converts implicitly to Color when assigned.
    /// </summary>
    Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255f, g / 255f, b / 255f, a / 255f);
    }
}
