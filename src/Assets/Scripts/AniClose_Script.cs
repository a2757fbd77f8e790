/*
 * Destroys its own GameObject Ani_Time seconds after Start, by waiting in a coroutine before
 * calling Destroy.
 */
using System.Collections;
using UnityEngine;

public class AniClose_Script : MonoBehaviour
{
    public float Ani_Time;
    private void Start()
    {
        StartCoroutine(DelayTime(Ani_Time));
    }

    private IEnumerator DelayTime(float Temp_float)
    {
        yield return new WaitForSeconds(Temp_float);
        Destroy(gameObject);
    }
}
