/*
 * Each waypoint finds its neighbours by name and hands them to movers that enter its trigger.
 * Names are a 12-character prefix followed by an index, and the index is counted within the parent
 * object. In Start, the waypoint with the highest index then tells the group's WayPoint_Top_Script
 * to initialise and passes itself to it.
 */
using UnityEngine;

public class WayPoint_Serve_Script : MonoBehaviour
{
    public GameObject Path_Advance;
    public GameObject Path_Backward;
    GameObject Tagged_Obj;
    GameObject WayPoint_Top_Obj;
    int Path_Num;
    WayPoint_Top_Script WayPoint_Top_Script;

    void Start()
    {
        WayPoint_Top_Obj = transform.parent.gameObject;
        // Path_Num must be set before Path_Init_Caculate runs, because it bounds that method's
        // search loop.
        Path_Num = WayPoint_Top_Obj.transform.childCount;
        Path_Init_Caculate();
        // The text after the 12-character prefix is compared with the last index; for example,
        // with 5 children only "…4" matches.
        if ((Path_Num - 1).ToString() == gameObject.name.Substring(12))
        {
            WayPoint_Top_Script = GameObject.Find("Path_Obj_Group").GetComponent<WayPoint_Top_Script>();
            WayPoint_Top_Script.Start_WayPoint_Method();
            WayPoint_Top_Script.Modify_Waypoint(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Advance = Path_Advance;
            Tagged_Obj.GetComponent<Entire_Player_Move>().Path_Backward = Path_Backward;
        }
        else if (other.gameObject.CompareTag("Enemy_Free"))
        {
            Tagged_Obj = other.gameObject;
            // Free-moving enemies look up their own waypoint instead of taking this waypoint's
            // links.
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Serch_WayPoint();
        }
        else if (other.gameObject.CompareTag("Enemy_Line"))
        {
            Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Advance = Path_Advance;
            Tagged_Obj.GetComponent<Entire_Enemy_Move>().Path_Backward = Path_Backward;
        }
    }

    public void Path_Init_Caculate()
    {
        string Path_Prefix = "None";
        string Path_Name = "None";
        string Path_Chage_Name = "None";
        string Advance_Name = "None";
        string Backward_Name = "None";

        Path_Name = gameObject.name;
        Path_Prefix = Path_Name.Substring(0, 12);

        // Stops as soon as prefix+i equals this waypoint's name, leaving the neighbours at i+1 and
        // i-1. For "…3" that gives "…4" and "…2". If no name matches, the loop ends at i =
        // Path_Num.
        for (int i = 0; (Path_Name != Path_Chage_Name) && (i <= Path_Num); i++)
        {
            Path_Chage_Name = Path_Prefix + i;
            Advance_Name = Path_Prefix + (i + 1);
            Backward_Name = Path_Prefix + (i - 1);
        }

        GameObject Found_Obj = GameObject.Find(Advance_Name);
        // GameObject.Find returns null when there is no match, such as "…-1" for index 0, so a
        // link that is not found keeps its earlier value.
        if (Found_Obj != null)
        {
            Path_Advance = GameObject.Find(Advance_Name);
        }

        Found_Obj = GameObject.Find(Backward_Name);
        if (Found_Obj != null)
        {
            Path_Backward = GameObject.Find(Backward_Name);
        }
    }
}
