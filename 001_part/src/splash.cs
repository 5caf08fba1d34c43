/*
 * Shows a full-screen splash image while two timed calls run. After one second it requests an
 * AdMob interstitial if AdsFree is "False"; after five it loads MainMenu and sets
 * mainmenu.control1. Awake resets timeScale to 1 because Invoke runs on scaled time and would not
 * fire while time is stopped.
 */
using UnityEngine;

public class splash : MonoBehaviour
{
    public Texture splashImage;
    private AdsManager manager;
    public static bool ads = true;

    private void Awake()
    {
        Time.timeScale = 1f;
        manager = AdsManager.SharedObject();
        if (PlayerPrefs.GetString("AdsFree") == "False")
        {
            manager.HideBanner();
        }
        Invoke("showAd", 1f);
        Invoke("LoadLevel", 5f);
    }

    private void showAd()
    {
        if (PlayerPrefs.GetString("AdsFree") == "False")
        {
            manager.ShowAdmobInterstitial();
        }
    }

    private void OnGUI()
    {
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), splashImage, ScaleMode.StretchToFill);
    }

    private void LoadLevel()
    {
        Application.LoadLevel("MainMenu");
        mainmenu.control1 = true;
    }
}
