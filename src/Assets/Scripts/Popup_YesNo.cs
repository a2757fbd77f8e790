using UnityEngine;
using UnityEngine.UI;

public class Popup_YesNo : MonoBehaviour
{

    public string Comment; //인스펙터창에 Yes인지 No인지 써준다.
    public Text Purchase_Yes_Text; //구매시 Yes버튼 text
    public Text Purchase_No_Text; //구매시 No버튼 text

    /// <summary>
    /// The font goes to the No text only when Comment is exactly "No", otherwise to the Yes text.
    /// The text changes only for an exact "Yes" or "No".
    /// </summary>
    void Start()
    {
        (Comment == "No" ? Purchase_No_Text : Purchase_Yes_Text).font = Json_Translation_Script.Return_Font("Dimbo");
        //Comment가 Yes나 No인지에 따라 번역결과가 달라진다.
        if (Comment == "Yes") { Purchase_Yes_Text.text = Json_Translation_Script.Translation_Main_Etc(7); }
        else if (Comment == "No") { Purchase_No_Text.text = Json_Translation_Script.Translation_Main_Etc(8); }
    }
}
