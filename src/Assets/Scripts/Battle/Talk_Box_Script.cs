/*
 * Shows timed speech bubbles for the player and the boss and keeps each one pinned beside its
 * speaker on screen. Outside the tutorial, Start schedules PlayerTalk_Method, BossTalk_Method and
 * Talk_Box_Position. Each talk method instantiates Talk_Prefab under Canvas_Parent with a
 * translated line. Talk_Box_Position picks an offset and bubble sprite from the speaker's quadrant
 * every half second, and Update converts speaker position plus offset to screen space every frame.
 * The tutorial uses TutorialTalk_Pos and TutorialTalk_Method instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Talk_Box_Script : MonoBehaviour
{
    /// <summary>
    /// Feeds only the line index; the tutorial check in Start reads PlayManager's own Enum_Stage.
    /// </summary>
    public _Stage Enum_Stage;

    // Use this for initialization
    private void Start()
    {
        Canvas_Parent_Obj = GameObject.Find("Canvas_Parent");

        // Needs a PlayManager on this same GameObject.
        if (gameObject.GetComponent<PlayManager>().Enum_Stage != _Stage.Tutorial)
        {
            Invoke_Talk_Method();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // Only the latest bubble of each speaker is followed; once it is destroyed, Unity's null
        // comparison turns true and the repositioning stops.
        if (Instantiate_PlayerTalk != null)
        {
            // World point to viewport to screen pixels; the result is written straight into the
            // bubble's position.
            Transform_PlayerTalk.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_Player_Obj.position + Player_TalkVector3));
        }

        if (Instantiate_BossTalk != null)
        {
            Transform_BossTalk.position = Camera.main.ViewportToScreenPoint(Camera.main.WorldToViewportPoint(Transform_Boss_Obj.position + Boss_TalkVector3));
        }
    }

    public void Invoke_Talk_Method()
    {
        // The first player bubble appears at 5 s, then every 15 s; the first boss bubble at 3 s,
        // then every 9 s. Positioning starts with the first bubble.
        InvokeRepeating("PlayerTalk_Method", 5f, 15f);
        InvokeRepeating("BossTalk_Method", 3f, 9f);
        // InvokeRepeating finds methods by string, so renaming any of these three silently stops
        // it.
        InvokeRepeating("Talk_Box_Position", 3f, 0.5f);
    }

    /// <summary>
    /// Puts each bubble on the outward side of its speaker by quadrant around the world origin,
    /// with zero counted as positive. Example: a player at (-2, 1) gets offset (-1.4, 0.7) and
    /// sprite 1. The boss uses a wider offset of 1.6 and 0.9. Offsets are kept current even when no
    /// bubble exists.
    /// </summary>
    public void Talk_Box_Position()
    {
        if (Player_Obj.transform.position.y >= 0 && Player_Obj.transform.position.x >= 0)
        {
            Player_TalkVector3 = new Vector3(1.4f, 0.7f, 0f);

            if (Instantiate_PlayerTalk != null)
            {
                Instantiate_PlayerTalk.GetComponent<Image>().sprite = TalkBox_Sprite[0];
            }
        }
        else if (Player_Obj.transform.position.y >= 0 && Player_Obj.transform.position.x < 0)
        {
            Player_TalkVector3 = new Vector3(-1.4f, 0.7f, 0f);

            if (Instantiate_PlayerTalk != null)
            {
                Instantiate_PlayerTalk.GetComponent<Image>().sprite = TalkBox_Sprite[1];
            }
        }
        else if (Player_Obj.transform.position.y < 0 && Player_Obj.transform.position.x < 0)
        {
            Player_TalkVector3 = new Vector3(-1.4f, -0.7f, 0f);

            if (Instantiate_PlayerTalk != null)
            {
                Instantiate_PlayerTalk.GetComponent<Image>().sprite = TalkBox_Sprite[2];
            }
        }
        else if (Player_Obj.transform.position.y < 0 && Player_Obj.transform.position.x >= 0)
        {
            Player_TalkVector3 = new Vector3(1.4f, -0.7f, 0f);

            if (Instantiate_PlayerTalk != null)
            {
                Instantiate_PlayerTalk.GetComponent<Image>().sprite = TalkBox_Sprite[3];
            }
        }

        if (Boss_Obj.transform.position.y >= 0 && Boss_Obj.transform.position.x >= 0)
        {
            Boss_TalkVector3 = new Vector3(1.6f, 0.9f, 0f);

            if (Instantiate_BossTalk != null)
            {
                Instantiate_BossTalk.GetComponent<Image>().sprite = TalkBox_Sprite[0];
            }
        }
        else if (Boss_Obj.transform.position.y >= 0 && Boss_Obj.transform.position.x < 0)
        {
            Boss_TalkVector3 = new Vector3(-1.6f, 0.9f, 0f);

            if (Instantiate_BossTalk != null)
            {
                Instantiate_BossTalk.GetComponent<Image>().sprite = TalkBox_Sprite[1];
            }
        }
        else if (Boss_Obj.transform.position.y < 0 && Boss_Obj.transform.position.x < 0)
        {
            Boss_TalkVector3 = new Vector3(-1.6f, -0.9f, 0f);

            if (Instantiate_BossTalk != null)
            {
                Instantiate_BossTalk.GetComponent<Image>().sprite = TalkBox_Sprite[2];
            }
        }
        else if (Boss_Obj.transform.position.y < 0 && Boss_Obj.transform.position.x >= 0)
        {
            Boss_TalkVector3 = new Vector3(1.6f, -0.9f, 0f);

            if (Instantiate_BossTalk != null)
            {
                Instantiate_BossTalk.GetComponent<Image>().sprite = TalkBox_Sprite[3];
            }
        }
    }

    private void PlayerTalk_Method()
    {
        var Random_Num = Random.Range(0, 5);
        var Init_Num = 5;

        Player_String = Json_Translation_Script.Translation_Play_TalkBox(((int)Enum_Stage - 1) * 10 + Init_Num + Random_Num);

        // Each call spawns a new bubble and overwrites the reference; the previous bubble stops
        // following the player but is not destroyed here. The spawn point is overwritten by the
        // next Update.
        Instantiate_PlayerTalk = Instantiate(Talk_Prefab, transform.position + new Vector3(-200, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        Transform_PlayerTalk = Instantiate_PlayerTalk.GetComponent<Transform>();
        Transform_Player_Obj = Player_Obj.GetComponent<Transform>();
        Instantiate_PlayerTalk.transform.SetParent(Canvas_Parent_Obj.transform);
        // SetParent keeps world scale, so local scale is reset to 1 afterwards.
        Instantiate_PlayerTalk.transform.localScale = new Vector3(1f, 1f, 1f);
        // The prefab needs a child named TalkText carrying a Text component.
        Player_Text = Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
        Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Player_Text.text = Player_String;

    }

    private void BossTalk_Method()
    {
        var Random_Num = Random.Range(0, 5);
        var Init_Num = 10;

        Boss_String = Json_Translation_Script.Translation_Play_TalkBox(((int)Enum_Stage - 1) * 10 + Init_Num + Random_Num);
        Instantiate_BossTalk = Instantiate(Talk_Prefab, transform.position + new Vector3(-200, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        Transform_BossTalk = Instantiate_BossTalk.GetComponent<Transform>();
        Transform_Boss_Obj = Boss_Obj.GetComponent<Transform>();

        Instantiate_BossTalk.transform.SetParent(Canvas_Parent_Obj.transform);
        Instantiate_BossTalk.transform.localScale = new Vector3(1f, 1f, 1f);
        Boss_Text = Instantiate_BossTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
        Boss_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Boss_Text.text = Boss_String;
    }

    /// <summary>
    /// Starts positioning at once, without timed talk; calling it alongside Invoke_Talk_Method adds
    /// a second repeat of the same method.
    /// </summary>
    public void TutorialTalk_Pos()
    {
        InvokeRepeating("Talk_Box_Position", 0f, 0.5f);
    }

    /// <summary>
    /// Spawns a player bubble the same way as PlayerTalk_Method, but leaves the text and font as
    /// they are in the prefab.
    /// </summary>
    public void TutorialTalk_Method()
    {
        Instantiate_PlayerTalk = Instantiate(Talk_Prefab, transform.position + new Vector3(-200, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        Transform_PlayerTalk = Instantiate_PlayerTalk.GetComponent<Transform>();
        Transform_Player_Obj = Player_Obj.GetComponent<Transform>();
        Instantiate_PlayerTalk.transform.SetParent(Canvas_Parent_Obj.transform);
        Instantiate_PlayerTalk.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    private GameObject Canvas_Parent_Obj;

    private Text Player_Text;
    private string Player_String;

    private Text Boss_Text;
    private string Boss_String;

    public GameObject Player_Obj;
    public GameObject Boss_Obj;

    [HideInInspector]
    public GameObject Instantiate_PlayerTalk;
    [HideInInspector]
    public GameObject Instantiate_BossTalk;

    private Transform Transform_PlayerTalk;
    private Transform Transform_Player_Obj;
    private Transform Transform_BossTalk;
    private Transform Transform_Boss_Obj;

    public GameObject Talk_Prefab;

    private Vector3 Player_TalkVector3;
    private Vector3 Boss_TalkVector3;

    /// <summary>
    /// Bubble sprites by quadrant: 0 right-up, 1 left-up, 2 left-down, 3 right-down.
    /// </summary>
    public Sprite[] TalkBox_Sprite = new Sprite[4];
}
