using UnityEngine;

public class Laser_Line : MonoBehaviour
{
	public Transform Target_Tran;
	public LineRenderer LineRenderer;

	void Start () 
	{
	}
	/// <summary>
	/// Updated every frame so the line keeps following both ends as they move.
	/// </summary>
	void Update ()
	{
		//The location of the set line
		LineRenderer.SetPosition(0, transform.position);
		LineRenderer.SetPosition(1, Target_Tran.position);
	}
}
