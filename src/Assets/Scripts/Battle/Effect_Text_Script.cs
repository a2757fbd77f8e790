/*
 * Floating label that rises from a randomly jittered point near Create_Tran, fades, then destroys
 * itself. Start fixes the jitter once. Every Update moves the label up 0.01 world units, maps that
 * point to screen pixels through the main camera, lowers alpha by 5 and tints the text by
 * Enum_HpText.
 */
using UnityEngine;
using UnityEngine.UI;

public class Effect_Text_Script : MonoBehaviour
{
    private void Start()
    {
        Text_Alpha = 255;
        Text_Distance = 0.1f;
        var Temp_Xnum = Random.Range(-0.2f, 0.21f);
        var Temp_Ynum = Random.Range(-0.3f, 0.31f);
        Init_Position = Create_Tran.position + new Vector3(Temp_Xnum, Temp_Ynum, 0f);

    }

    private void Update()
    {
        // Alpha goes 255, 250, … and first drops below zero, to -5, after 52 updates, so the 53rd
        // Update destroys the object.
        if (Text_Alpha < 0)
             Destroy(gameObject);

        Damage_Text_Move();
    }

    private void Damage_Text_Move()
    {
        Text_Distance += 0.01f;
        transform.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Init_Position + new Vector3( 0, Text_Distance, 0)));
        Text_Alpha -= 5f;

        if (Enum_HpText == _HpText.Damage)
        {
            GetComponent<Text>().color = hexColor(204f, 14f, 10f, Text_Alpha);
        }
        else if (Enum_HpText == _HpText.Potion)
        {
            GetComponent<Text>().color = hexColor(157f, 210f, 30f, Text_Alpha);
        }
        else if (Enum_HpText == _HpText.Barrier)
        {
            GetComponent<Text>().color = hexColor(157f, 210f, 30f, Text_Alpha);
        }
    }

    /// <summary>
    /// Maps 0–255 channels to 0–1, so 204 becomes 0.8.
    /// </summary>
    private Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255f,
                           g / 255f,
                           b / 255f,
                           a / 255f);
    }

    public _HpText Enum_HpText;
    public Transform Create_Tran;
    private Vector3 Init_Position;
    private float Text_Alpha;
    private float Text_Distance;
}
