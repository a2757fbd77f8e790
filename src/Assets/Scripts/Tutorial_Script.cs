using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the tutorial as a sequence of steps. Tutorial_Number picks which Tutorial_Move runs each
/// frame, and each step advances it once its condition is met.
/// </summary>
public class Tutorial_Script : MonoBehaviour
{
    //튜토리얼 횟수
    private int Tutorial_Number;
    //플레이어 정보
    public GameObject Player_Obj;
    public GameObject Player_AttackTable;
    //포인팅 프리팹과 생성될 포인팅 프리팹
    public GameObject Point_Prefab;
    /// <summary>
    /// Holds the one current pointer. Each step starts its destroy animation before IEnum_PotinMake
    /// replaces it.
    /// </summary>
    private GameObject Point_Instantiate;
    //목표지점 정보
    public WayPoint_Top_Script WayPoint_Top_Script;
    //말풍선 위치
    public Talk_Box_Script Talk_Box_Script;
    //플레이어의 대화내용
    private Text Player_Text;
    //보스 공격패턴
    public GameObject[] Boss_Attack_Prefab = new GameObject[3];

    void Start()
    {
        //처음에 플레이어가 공격을 하지 못하도록 한다.
        Player_AttackTable.GetComponent<Player_AttackTable_Script>().enabled = false;
        //튜토리얼 시작 넘버 0
        Tutorial_Number = 0;
        // Tutorial_Number stays 0 for the first 3 seconds, so Update does nothing until
        // IEnum_TutorialStart sets it to 1.
        Tutorial_Move_1();
    }

    /// <summary>
    /// There is no case for 5, so Update idles while IEnum_TutorialAttack runs and then sets 6. The
    /// values 0 and 7 also run nothing.
    /// </summary>
    void Update()
    {
        //넘버별 튜토리얼코드 실행
        if (Tutorial_Number == 1) { Tutorial_Move_2(); }
        else if (Tutorial_Number == 2) { Tutorial_Move_3(); }
        else if (Tutorial_Number == 3) { Tutorial_Move_4(); }
        else if (Tutorial_Number == 4) { Tutorial_Move_5(); }
        else if (Tutorial_Number == 6) { Tutorial_Move_6(); }

    }

    void Tutorial_Move_1() // 튜토리얼 1단계 코드 (포인팅이 등장한다.)
    {
        StartCoroutine(IEnum_TutorialStart());
    }
    private IEnumerator IEnum_TutorialStart() //튜토리얼 1단계
    {
        yield return new WaitForSeconds(3.0f);
        //캐릭터의 말풍선과 말풍선위치를 초기화 시키고
        Talk_Box_Script.TutorialTalk_Method();
        Talk_Box_Script.Talk_Box_Position();
        //플레이어 말풍선에 대사를 입력한다.
        Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
        Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(0);
        //포인팅이 어디서 부터 시작되는지 16번 타일위치에다 포인팅을 생성한다.
        Point_Instantiate = Instantiate(Point_Prefab, WayPoint_Top_Script.Move_Tile_Num[16].transform.position, Quaternion.identity) as GameObject;
        //튜토리얼 횟수 증가
        Tutorial_Number = Tutorial_Number + 1;
    }
    /// <summary>
    /// Tile_Num indexes WayPoint_Top_Script.Move_Tile_Num. A value of 0 only removes the current
    /// pointer and places none.
    /// </summary>
    private IEnumerator IEnum_PotinMake(int Tile_Num) //이전 포인팅을 삭제하고 다음 포인팅을 생성하는 코루틴
    {
        // The caller sets Tutorial_Point_Destory first, so the old pointer remains 0.5 s before
        // Destroy, and the new one appears 0.5 s after that.
        yield return new WaitForSeconds(0.5f);
        Destroy(Point_Instantiate);
        yield return new WaitForSeconds(0.5f);
        if (Tile_Num != 0)
        {
            Point_Instantiate = Instantiate(Point_Prefab, WayPoint_Top_Script.Move_Tile_Num[Tile_Num].transform.position, Quaternion.identity) as GameObject;
        }
    }

    /// <summary>
    /// Runs every frame while the number is 1. The increment at the end keeps the body from running
    /// again.
    /// </summary>
    void Tutorial_Move_2() // 튜토리얼 2단계 코드
    {
        //플레이어의 현재 위치가 Path16에 도달했을시 아래 코드 실행
        if (Player_Obj.GetComponent<Entire_Player_Move>().Path_Backward.name == "Our_ObjPath_16")
        {
            //첫번째 포인팅 삭제
            Point_Instantiate.transform.GetChild(0).GetComponent<Animator>().SetBool("Tutorial_Point_Destory", true);
            //캐릭터 말풍선 리셋
            if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
            //말풍선 위치 리셋
            Talk_Box_Script.TutorialTalk_Method();
            Talk_Box_Script.Talk_Box_Position();
            // Player_Text is read again because the previous bubble was destroyed. It comes from
            // whatever Instantiate_PlayerTalk holds after the two calls above.
            Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
            Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
            Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(0);
            //포인팅을 6번 타일에 생성하고 튜토리얼넘버 증가
            StartCoroutine(IEnum_PotinMake(6));
            // Point_Instantiate still refers to the old pointer until the coroutine replaces it a
            // second later.
            Tutorial_Number = Tutorial_Number + 1;        
        }
    }
    void Tutorial_Move_3() // 튜토리얼 3단계 코드
    {
        //플레이어의 현재 위치가 Path6에 도달했을시 아래 코드 실행
        if (Player_Obj.GetComponent<Entire_Player_Move>().Path_Backward.name == "Our_ObjPath_6")
        {
            //두번째 포인팅 삭제
            Point_Instantiate.transform.GetChild(0).GetComponent<Animator>().SetBool("Tutorial_Point_Destory", true);
            //캐릭터 말풍선 리셋
            if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
            //말풍선 위치 리셋
            Talk_Box_Script.TutorialTalk_Method();
            Talk_Box_Script.Talk_Box_Position();
            Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
            Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
            Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(0);
            //포인팅을 1번 타일에 생성하고 튜토리얼넘버 증가
            StartCoroutine(IEnum_PotinMake(1));
            Tutorial_Number = Tutorial_Number + 1;
        }
    }
    void Tutorial_Move_4() // 튜토리얼 4단계 코드
    {
        //플레이어의 현재 위치가 Path1에 도달했을시 아래 코드 실행
        if (Player_Obj.GetComponent<Entire_Player_Move>().Path_Backward.name == "Our_ObjPath_1")
        {
            //세번째 포인팅 삭제
            Point_Instantiate.transform.GetChild(0).GetComponent<Animator>().SetBool("Tutorial_Point_Destory", true);
            //캐릭터 말풍선 리셋
            if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
            //말풍선 위치 리셋
            Talk_Box_Script.TutorialTalk_Method();
            Talk_Box_Script.Talk_Box_Position();
            Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
            Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
            Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(1);
            //플레이어가 공격을 할 수 있도록 설정
            Player_AttackTable.GetComponent<Player_AttackTable_Script>().enabled = true;
            //마지막 포인팅을 11번 타일에 생성하고 튜토리얼넘버 증가
            StartCoroutine(IEnum_PotinMake(11));
            Tutorial_Number = Tutorial_Number + 1;  
        }
    }
    /// <summary>
    /// Reaching tile 11 freezes movement and attack, then IEnum_TutorialAttack plays the boss
    /// attack.
    /// </summary>
    void Tutorial_Move_5() // 튜토리얼 5단계 코드
    {
            //플레이어의 현재 위치가 Path11에 도달했을시 아래 코드 실행
            if (Player_Obj.GetComponent<Entire_Player_Move>().Path_Backward.name == "Our_ObjPath_11")
            {
                //마지막 포인팅 삭제
                Point_Instantiate.transform.GetChild(0).GetComponent<Animator>().SetBool("Tutorial_Point_Destory",true);
                //포인팅 리셋
                StartCoroutine(IEnum_PotinMake(0));
                //캐릭터 말풍선 리셋
                if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
                //말풍선 위치 리셋
                Talk_Box_Script.TutorialTalk_Method();
                Talk_Box_Script.Talk_Box_Position();
                //플레이어 말풍선에 대사 입력
                Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
                Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
                Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(2);
                //플레이어와 Object 움직임 제한
                Entire_Player_Move.Tocuh_KeyIn = 0f;
                Player_Obj.GetComponent<Entire_Player_Move>().Tutorial_PlayerStop();
                Player_Obj.GetComponent<Entire_Player_Move>().enabled = false;
                Player_AttackTable.GetComponent<Player_AttackTable_Script>().enabled = false;
                // Tutorial_Number becomes 5 right after this, and only the coroutine moves it on
                // to 6.
                StartCoroutine(IEnum_TutorialAttack());
                //튜토리얼 넘버 증가
                Tutorial_Number = Tutorial_Number + 1;             
            }       
    }
    /// <summary>
    /// The waits add up to 2+1+1+2+3 = 9 seconds before movement returns and Tutorial_Number
    /// becomes 6.
    /// </summary>
    private IEnumerator IEnum_TutorialAttack()
    {
        // All three Boss_Attack_Prefab entries must be assigned. They activate at 2, 3 and 4
        // seconds.
        yield return new WaitForSeconds(2.0f);
        //보스 공격
        Boss_Attack_Prefab[0].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        Boss_Attack_Prefab[1].SetActive(true);
        yield return new WaitForSeconds(1.0f);
        Boss_Attack_Prefab[2].SetActive(true);
        yield return new WaitForSeconds(2.0f);
        //캐릭터 말풍선 리셋
        if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
        //말풍선 위치 리셋
        Talk_Box_Script.TutorialTalk_Method();
        Talk_Box_Script.Talk_Box_Position();
        //플레이어 말풍선에 대사 입력
        Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
        Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(3);
        yield return new WaitForSeconds(3.0f);
        //캐릭터 말풍선 리셋
        if (Talk_Box_Script.Instantiate_PlayerTalk != null) { Destroy(Talk_Box_Script.Instantiate_PlayerTalk); }
        //말풍선 위치 리셋
        Talk_Box_Script.TutorialTalk_Method();
        Talk_Box_Script.Talk_Box_Position();
        //플레이어 말풍선에 대사 입력
        Player_Text = Talk_Box_Script.Instantiate_PlayerTalk.transform.FindChild("TalkText").gameObject.GetComponent<Text>();
        Player_Text.font = Json_Translation_Script.Return_Font("Fonth");
        Player_Text.text = Json_Translation_Script.Translation_Play_TalkBox(4);
        // Only movement is turned back on here, and the attack component stays disabled.
        Player_Obj.GetComponent<Entire_Player_Move>().enabled = true;
        //목표 장소로 돌아갈 수 있게 포인팅 생성
        StartCoroutine(IEnum_PotinMake(1));
        //튜토리얼 넘버 증가
        Tutorial_Number = Tutorial_Number + 1;          
    }
    /// <summary>
    /// Checks tile 1 a second time, which fires once the player returns there after the boss
    /// attack.
    /// </summary>
    void Tutorial_Move_6() // 튜토리얼 6단계 코드
    {
        //플레이어의 현재 위치가 Path1에 도달했을시 아래 코드 실행
        if (Player_Obj.GetComponent<Entire_Player_Move>().Path_Backward.name == "Our_ObjPath_1")
        {
            //목표 장소 도착시 포인팅 삭제
            Point_Instantiate.transform.GetChild(0).GetComponent<Animator>().SetBool("Tutorial_Point_Destory", true);
            // Passing 0 removes the last pointer without creating another.
            StartCoroutine(IEnum_PotinMake(0));

            //PlayManager Script를 가져오고
            PlayManager PlayManagerScript =
            GameObject.Find("PlayManager").GetComponent<PlayManager>();
            //보스를 쓰러트 렸다고 설정해 스테이지 End화면으로 넘어갈 수 있도록 한다.
            PlayManagerScript.Game_Victory = true;
            // Needs a scene object named "PlayManager". Game_Victory is set first, so it is
            // already true when Game_Finish_Method runs.
            PlayManagerScript.Game_Finish_Method();
            // 튜토리얼 넘버 증가 
            Tutorial_Number = Tutorial_Number + 1;  
        }
    }
}
