/*
 * Moves its object upward at 20 units per second every frame and destroys the whole GameObject 1.2
 * seconds after Start begins the timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Profile_Text_Prefab : MonoBehaviour {

	Transform					Transform_Text;
	
	void Start () {	
		Transform_Text = GetComponent <Transform> ();

		StartCoroutine(Destroy_After(1.2f));
	}
	
	void Update () {
		Transform_Text.Translate(Vector3.up * 20.0f * Time.deltaTime);
	}
	IEnumerator Destroy_After(float WaitTime) {

		yield return new WaitForSeconds(WaitTime);
		Destroy(gameObject);
	}
}
