/*
 * Checks the ad calls that the game's scripts report through the Game helper: the menu's
 * initialising and listener calls at start, the ad button's two show calls, and scene 3, which
 * calls Vast3D after about two seconds and whose plain button leads back to the menu.
 */
using UnityEngine;
using Xunit;
using static Game;

public class AdsTests
{
    [Fact]
    public void AdButtonSetsTheIdsAndInitializesAtAwakeThenShowsAds()
    {
        Game game = new Game();
        Assert.StartsWith("scene: MainMenu\nads: Initialize ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX YOUR_UNITY_ADS_GAME_ID\n", game.Events);
        adsShow button = GameObject.Find("adBtn").GetComponent<adsShow>();
        game.Forget();
        button.callUnityAds();
        button.AdmobInterstital();
        Assert.Equal("ads: ShowUnityADS\nads: ShowAdmobInterstitial\n", game.Events);
    }

    [Fact]
    public void AppLovinListenerRegistersByItsObjectName()
    {
        Game game = new Game();
        Assert.Contains("ads: SetUnityAdListener AppLovinListener", game.Events);
    }

    [Fact]
    public void AdSceneCallsVast3DAfterTwoSeconds()
    {
        Game game = new Game(3);
        // Waits of 1.8 and then 2.1 seconds in total fall on either side of the two-second delay.
        Wait(1.8f);
        Assert.DoesNotContain("call_Vast3D", game.Events);
        Wait(0.3f);
        Assert.Contains("ads: call_Vast3D", game.Events);
    }

    [Fact]
    public void AdSceneRestartLoadsBuildIndexZero()
    {
        new Game(3);
        Press("button");
        Assert.Equal("MainMenu", Scene);
    }
}
