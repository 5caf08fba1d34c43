/*
 * Draws a square Restart button near the top-left corner, sized at 7% of screen width. Pressing it
 * loads the scene at build index 0.
 */
using UnityEngine;

public class restart : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.01f, Screen.width * 0.07f, Screen.width * 0.07f), "Restart"))
        {
            Application.LoadLevel(0);
        }
    }
}
