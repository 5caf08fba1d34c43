// Stand-ins of the ad SDKs that the scripts call (not the SDKs' code). Ad services are not rebuilt here:
// each call only reports itself as one event line, e.g. "ads: ShowBanner".
using UnityEngine;

public class AdsManager
{
    static readonly AdsManager shared = new AdsManager();

    public string admobIntertitialID;
    public string UnityAdsId;

    public static AdsManager SharedObject()
    {
        return shared;
    }

    public void Initialize()
    {
        Engine.Report("ads: Initialize " + admobIntertitialID + " " + UnityAdsId);
    }

    public void ShowUnityADS()
    {
        Engine.Report("ads: ShowUnityADS");
    }

    public void ShowAdmobInterstitial()
    {
        Engine.Report("ads: ShowAdmobInterstitial");
    }

    public void HideAdmobInterstitial()
    {
        Engine.Report("ads: HideAdmobInterstitial");
    }

    public void ShowBanner()
    {
        Engine.Report("ads: ShowBanner");
    }

    public void HideBanner()
    {
        Engine.Report("ads: HideBanner");
    }

    public void showUnityHeyzap()
    {
        Engine.Report("ads: showUnityHeyzap");
    }

    public void ShowHeyzapAndAppLovinAndAdmob()
    {
        Engine.Report("ads: ShowHeyzapAndAppLovinAndAdmob");
    }

    public void showunityOrApplovin()
    {
        Engine.Report("ads: showunityOrApplovin");
    }
}

public static class AppLovin
{
    public static void SetUnityAdListener(string gameObjectName)
    {
        Engine.Report("ads: SetUnityAdListener " + gameObjectName);
    }
}

public class CallAdManager : MonoBehaviour
{
    public void call_Vast3D()
    {
        Engine.Report("ads: call_Vast3D");
    }
}
