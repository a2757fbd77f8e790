/*
 * Keeps an effect object stuck to Target_Trans each frame at a rotated offset, and destroys it
 * after Sustainment_Time seconds when that is nonzero.
 */
using UnityEngine;
using System.Collections;

public class Boss_SkillEffect_Script : MonoBehaviour {
	public Vector3 Move_Vector3;
	[HideInInspector] public Transform Target_Trans;
	[HideInInspector] public float Sustainment_Time;
	Transform Transform_This_Obj;
	void Start () {
		// Zero means no timeout, so the effect lives until something else destroys it; the value
		// must be set before Start runs.
		if (Sustainment_Time != 0) {
			StartCoroutine (SustainmentTime (Sustainment_Time));
		}
		//타겟팅
		Transform_This_Obj= this.gameObject.GetComponent<Transform> ();
	}
	void Update () {
		// The offset turns with the target: Move_Vector3 (0,1,0) under a 90° z rotation lands at
		// (-1,0,0).
		Transform_This_Obj.position = Target_Trans.position + (Target_Trans.rotation * (this.Move_Vector3)); 
		Transform_This_Obj.rotation = Target_Trans.rotation ;
	}
	IEnumerator SustainmentTime(float Temp_Float){//지속시간
		yield return new WaitForSeconds (Temp_Float);
		Destroy(this.gameObject);
	}
}
