/*
 * When an "Etc_Line" object enters this waypoint, its Entire_Etc_Move receives this waypoint's
 * forward and backward neighbours, which are set in the Inspector.
 */
using UnityEngine;

public class WayPoint_Etc_Script : MonoBehaviour
{
    public GameObject Path_Advance;
    public GameObject Path_Backward;
    GameObject Tagged_Obj;

    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Etc_Line"))
        {
            Tagged_Obj = other.gameObject;
            Tagged_Obj.GetComponent<Entire_Etc_Move>().Path_Advance = Path_Advance;
            Tagged_Obj.GetComponent<Entire_Etc_Move>().Path_Backward = Path_Backward;
        }
    }
}
