/*
 * Destroys its own GameObject Destory_Time seconds after Start, by waiting in a coroutine before
 * calling Destroy.
 */
using System.Collections;
using UnityEngine;

public class Time_Destory_Script : MonoBehaviour
{
    public float Destory_Time;

    private void Start()
    {
        StartCoroutine(DelayTime(Destory_Time));
    }

    private IEnumerator DelayTime(float Temp_float)
    {
        yield return new WaitForSeconds(Temp_float);
        Destroy(gameObject);
    }
}
