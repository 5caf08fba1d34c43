/*
 * When SoundOn is "True", switches the attached AudioSource to a looping crowd clip on collision
 * with an object tagged sound1, sound2 or sound3. Each tag maps to its own clip.
 */
using UnityEngine;

public class soundshandling : MonoBehaviour
{
    public AudioClip crowd1;
    public AudioClip crowd2;
    public AudioClip crowd3;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnCollisionEnter(Collision other)
    {
        string tag = other.gameObject.tag;
        if (tag == "sound1" && PlayerPrefs.GetString("SoundOn") == "True")
        {
            PlayLoop(crowd1);
        }
        if (tag == "sound2" && PlayerPrefs.GetString("SoundOn") == "True")
        {
            PlayLoop(crowd2);
        }
        if (tag == "sound3" && PlayerPrefs.GetString("SoundOn") == "True")
        {
            PlayLoop(crowd3);
        }
    }

    /// <summary>
    /// Replaces any clip that is playing and starts from the beginning, so hitting the same trigger
    /// again restarts its loop.
    /// </summary>
    private void PlayLoop(AudioClip clip)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.loop = true;
        source.clip = clip;
        source.Play();
    }
}
