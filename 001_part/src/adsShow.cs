/*
 * Configures the shared AdsManager with an AdMob interstitial ID and a Unity Ads ID in Awake, then
 * initializes it. The two public methods ask that same shared instance to show an ad.
 */
using UnityEngine;

public class adsShow : MonoBehaviour
{
    private void Awake()
    {
        AdsManager manager = AdsManager.SharedObject();
        manager.admobIntertitialID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        manager.UnityAdsId = "YOUR_UNITY_ADS_GAME_ID";
        manager.Initialize();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void callUnityAds()
    {
        AdsManager.SharedObject().ShowUnityADS();
    }

    public void AdmobInterstital()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
