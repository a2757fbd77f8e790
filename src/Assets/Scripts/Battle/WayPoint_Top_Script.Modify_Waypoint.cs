/*
 * Holds the waypoint helpers of WayPoint_Top_Script. One helper turns a two-sign string into a
 * small diagonal offset. Another hands the player and every enemy their first waypoints. A third
 * patches, per stage, the links between tiles held in Move_Tile_Num. Modify_Waypoint joins or cuts
 * the ends of a stage's numbered tile chain by writing Path_Advance and Path_Backward on each
 * tile's WayPoint_Serve_Script. Several of the tile index pairs match the ranges
 * Entire_Enemy_Move.Serch_WayPoint draws from for the same stage.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class WayPoint_Top_Script : MonoBehaviour
{
    //이동 방향 
    Vector3 Move_Tile_Create_Coner(string Corner_Dir)
    {
        //위치벡터 
        Vector3 Corner_Val = Vector3.zero;
        //미리 지정한 값으로 할당한다.
        if (Corner_Dir == "++")
        {
            // The first sign sets x and the second sets y, each ±0.05; "+-" gives (0.05, -0.05,
            // 0). Any other string returns Vector3.zero.
            Corner_Val = new Vector3(0.05f, 0.05f, 0f);
        }
        else if (Corner_Dir=="+-")
        {
            Corner_Val = new Vector3(0.05f, -0.05f, 0f);
        }
        else if (Corner_Dir == "-+" )
        {
            Corner_Val = new Vector3(-0.05f, 0.05f, 0f);
        }
        else if (Corner_Dir=="--")
        {
            Corner_Val = new Vector3(-0.05f, -0.05f,0f);
        }
        //리턴값
        return Corner_Val;
    }
    //start 함수 시작 방식기술 
    public void Start_WayPoint_Method()
    {
        // The player's waypoint setup runs before the enemies' searches.
        Player_Obj.GetComponent<Entire_Player_Move>().Start_WayPont();
        // Each entry of Enemy_Obj must carry an Entire_Enemy_Move, and its Start must already have
        // run, because Serch_WayPoint uses the cached transform for fixed-path stages.
        for (int i = 0; i < Enemy_Obj.Length; i++)
        {
            Enemy_Obj[i].GetComponent<Entire_Enemy_Move>().Serch_WayPoint();
        }
    }
    //웨이포인트 세부 조정
    public void Modify_Waypoint(GameObject WayPoint_Serve)
    {
        //스테이지 0일경우만 웨이포인트 0번과 19을 연결시킨다. 
        if (Enum_Stage == _Stage.Stage_0)
        {
            // Links are written in pairs so both ends agree. Tile 0 steps back to tile 19 and tile
            // 19 steps forward to tile 0, which closes the chain from 0 to 19 into a loop.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[19];
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = Move_Tile_Num[0];

        }       
        else if (Enum_Stage == _Stage.Stage_1)
        {
            // This closes the 28–36 stretch, the same bounds that Serch_WayPoint passes to
            // Serch_Waypoint_Base for Stage_1. Stages 2, 3, 4, 12 and 15 also mirror their
            // Serch_WayPoint ranges.
            Move_Tile_Num[28].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[36];
            Move_Tile_Num[36].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = Move_Tile_Num[28];
        }else if (Enum_Stage == _Stage.Stage_2)
        {
            Move_Tile_Num[18].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[25];
            Move_Tile_Num[25].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[18];
        }
        else if (Enum_Stage == _Stage.Stage_3)
        {
            Move_Tile_Num[21].GetComponent<WayPoint_Serve_Script>().Path_Backward
               = Move_Tile_Num[29];

            Move_Tile_Num[29].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[21];
        }else if (Enum_Stage == _Stage.Stage_4)
        {
            Move_Tile_Num[21].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[32];
            Move_Tile_Num[32].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = Move_Tile_Num[21];
        }else if (Enum_Stage == _Stage.Stage_5)
        {

        }else if (Enum_Stage == _Stage.Stage_6)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[45];
            Move_Tile_Num[45].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[0];
        }else if (Enum_Stage == _Stage.Stage_7)
        {

        }else if (Enum_Stage == _Stage.Stage_8)
        {
            // Stage_8 instead cuts the link between tiles 35 and 36 in both directions, so a chain
            // walked through these links ends there.
            Move_Tile_Num[35].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = null;
            Move_Tile_Num[36].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = null;

        }else if (Enum_Stage == _Stage.Stage_9)
        {
            // Stage_9 closes two separate loops, 0–27 and 28–43. Serch_WayPoint draws that stage's
            // enemy waypoints from the whole span.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[27];
            Move_Tile_Num[27].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = Move_Tile_Num[0];

            Move_Tile_Num[28].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[43];
            Move_Tile_Num[43].GetComponent<WayPoint_Serve_Script>().Path_Advance
                = Move_Tile_Num[28];
        }
        else if (Enum_Stage == _Stage.Stage_10)
        {

        }
        else if (Enum_Stage == _Stage.Stage_11)
        {

        }
        else if (Enum_Stage == _Stage.Stage_12)
        {
            Move_Tile_Num[21].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[29];

            Move_Tile_Num[29].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[21];
        }
        else if (Enum_Stage == _Stage.Stage_13)
        {

        }
        else if (Enum_Stage == _Stage.Stage_14)
        {

        }
        else if (Enum_Stage == _Stage.Stage_15)
        {
            Move_Tile_Num[19].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[29];

            Move_Tile_Num[29].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[19];
        }
        else if (Enum_Stage == _Stage.Stage_16)
        {

        }
        else if (Enum_Stage == _Stage.Stage_17)
        {

        }
        else if (Enum_Stage == _Stage.Stage_18)
        {

        }
        else if (Enum_Stage == _Stage.Stage_19)
        {
            // Stages 19, 20 and 21 close the same 0–15 loop.
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[15];

            Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_20)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[15];

            Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[0];
        }
        else if (Enum_Stage == _Stage.Stage_21)
        {
            Move_Tile_Num[0].GetComponent<WayPoint_Serve_Script>().Path_Backward
                = Move_Tile_Num[15];

            Move_Tile_Num[15].GetComponent<WayPoint_Serve_Script>().Path_Advance
               = Move_Tile_Num[0];
        }
    }
}
