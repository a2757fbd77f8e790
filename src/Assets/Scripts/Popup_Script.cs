using UnityEngine;

public class Popup_Script : MonoBehaviour
{
    //패널, 구매, 공지사항 팝업창
    public GameObject Popup_Panel;
    public GameObject Purchase_Popup;
    public GameObject Notice_Popup;

    //팝업창 종료시 패널과 구매,공지사항을 false로 바꾸는 코드
    public void Popup_panel_off()
    {
        // Every field must be assigned, or the first unassigned one stops the rest from closing.
        Popup_Panel.SetActive(false);
        Purchase_Popup.SetActive(false);
        Notice_Popup.SetActive(false);     
    }

}
