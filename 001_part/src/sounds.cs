/*
 * Plays or stops the AudioSource once at scene start, based on SoundOn. Any other value leaves it
 * unchanged.
 */
using UnityEngine;

public class sounds : MonoBehaviour
{
    private void Start()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            GetComponent<AudioSource>().Stop();
        }
    }

    private void Update()
    {
    }
}
