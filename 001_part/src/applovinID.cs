/*
 * Registers this GameObject's name as the AppLovin ad listener when the scene starts.
 */
using UnityEngine;

public class applovinID : MonoBehaviour
{
    private void Start()
    {
        AppLovin.SetUnityAdListener(gameObject.name);
    }
}
