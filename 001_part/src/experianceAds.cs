/*
 * Waits two seconds after the scene starts, then calls call_Vast3D on the assigned CallAdManager.
 */
using System.Collections;
using UnityEngine;

public class experianceAds : MonoBehaviour
{
    public CallAdManager myObj;

    private void Start()
    {
        StartCoroutine("waitTime");
    }

    private IEnumerator waitTime()
    {
        yield return new WaitForSeconds(2f);
        myObj.call_Vast3D();
    }
}
