/*
 * Tests drive the main menu of Game through a scripted engine harness and check what it leaves
 * behind. Each test builds a fresh Game, sometimes with seeded prefs. It then acts through Press,
 * Escape, Click, Wait and Engine.Frame, and asserts on PlayerPrefs, the game.Events log, the drawn
 * lines, the current Scene and live GameObjects. Setting the static mainmenu flags followed by a
 * frame jumps straight to a sub-screen. The order matters: construct the Game first, then change
 * flags, then run a frame before pressing.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void FirstLaunchSavesDefaultsAndShowsTheBanner()
    {
        // A Game built without seeded prefs stands for a first launch; the prefs file is read from
        // disk right away, so the constructor must already have written each default as
        // tab-separated key, type and value.
        Game game = new Game();
        string saved = File.ReadAllText(game.PrefsFile);
        Assert.Contains("AdsFree\tstring\tFalse", saved);
        Assert.Contains("SoundOn\tstring\tTrue", saved);
        Assert.Contains("MusicOn\tstring\tTrue", saved);
        Assert.Contains("DualMode\tstring\tTrue", saved);
        Assert.Contains("ads: ShowBanner", game.Events);
        Assert.True(Alive(GameObject.Find("adBtn")));
    }

    /// <summary>
    /// Rows show what a later launch does to a stored value: DualMode True becomes False, SoundOn
    /// False stays, MusicOn "other" becomes True, and only AdsFree True removes both the banner
    /// event and adBtn.
    /// </summary>
    [Theory]
    [InlineData("DualMode", "True", "False", true)]
    [InlineData("SoundOn", "False", "False", true)]
    [InlineData("MusicOn", "other", "True", true)]
    [InlineData("AdsFree", "True", "True", false)]
    public void LaterLaunchesKeepOrNormaliseThePrefs(string key, string before, string after, bool ads)
    {
        Game game = new Game(prefs: (key, before));
        // The short wait lets the menu run its frames before the prefs are read back.
        Wait(0.1f);
        Assert.Equal(after, PlayerPrefs.GetString(key));
        Assert.Equal(ads, game.Events.Contains("ads: ShowBanner"));
        Assert.Equal(ads, GameObject.Find("adBtn") != null);
    }

    [Fact]
    public void SoundButtonTogglesSoundOn()
    {
        new Game();
        // Styles 8 and 9 both act on SoundOn; pressing 8 then 9 turns it off and on again.
        Press("customStyles[8]");
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Press("customStyles[9]");
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void MusicButtonStopsTheMusicAndMutes()
    {
        Game game = new Game();
        Press("customStyles[28]");
        // The wait lets the mute land, and both the stored flag and AudioListener.volume must
        // follow each press, 0 after the first and 1 after the second.
        Wait(0.1f);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Contains("audio: Stop MainMenu", game.Events);
        Assert.Equal(0f, AudioListener.volume);
        Press("customStyles[29]");
        Wait(0.1f);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void QuitDialogOpensClosesLinksBlinksAndQuits()
    {
        Game game = new Game();
        Press("customStyles[31]");
        Assert.True(Shows("texture DialogueQuit"));
        // Carriage returns are stripped so the two ad events match as consecutive lines whatever
        // the line ending.
        Assert.Contains("ads: HideBanner\nads: showunityOrApplovin", game.Events.Replace("\r", ""));
        Press("customStyles[7]");
        Assert.False(Shows("DialogueQuit"));
        Escape();
        Assert.True(Shows("texture DialogueQuit"));
        // Each flag records whether its icon was drawn in any of the 90 frames, so both icons must
        // appear at some point, not necessarily together.
        bool[] icons = new bool[2];
        for (int i = 0; i < 90; i++)
        {
            Engine.Frame();
            icons[0] |= Shows("texture icon1");
            icons[1] |= Shows("texture icon2");
        }
        Assert.Equal(new[] { true, true }, icons);
        // A click at (640, 200) while the dialog is open must log the store link after the next
        // frame.
        Engine.Click(640f, 200f);
        Engine.Frame();
        Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.crazy.rollercoaster.simulator", game.Events);
        Press("customStyles[6]");
        Assert.True(Engine.Quitting);
        // Trim drops trailing whitespace so quit has to be the last logged event.
        Assert.EndsWith("quit", game.Events.Trim());
    }

    [Fact]
    public void MoreOpensTheDeveloperPage()
    {
        Game game = new Game();
        Press("customStyles[11]");
        Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", game.Events);
    }

    [Fact]
    public void ShareOpensAShareLinkWithTitleAndUrl()
    {
        Game game = new Game();
        Press("customStyles[12]");
        // The title and the store link travel percent-encoded inside one text parameter.
        Assert.Contains("url: https://twitter.com/intent/tweet?text=Roller%20Coaster%20Balloon%20Blast%3A%20https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.rollercoaster.balloons.blast", game.Events);
    }

    [Fact]
    public void PlayShowsTheSplashTheInterstitialThenTheViewChooser()
    {
        Game game = new Game();
        Press("customStyles[10]");
        Assert.Equal("Splash", Scene);
        // The interstitial must be absent at 0.9 s and logged by 1.1 s, and by 5.1 s the scene is
        // back to MainMenu showing the two view buttons.
        Wait(0.9f);
        Assert.True(Shows("texture splashImage 0 0 1280 720"));
        Assert.DoesNotContain("ShowAdmobInterstitial", game.Events);
        Wait(0.2f);
        Assert.Contains("ads: ShowAdmobInterstitial", game.Events);
        Wait(4f);
        Assert.Equal("MainMenu", Scene);
        Assert.True(Shows("button customStyles[4]") && Shows("button customStyles[5]"));
    }

    [Fact]
    public void ViewChooserStoresTheModeAndGoesBackOrNext()
    {
        Game game = new Game();
        // Setting control1 and running a frame opens the view chooser without going through the
        // splash.
        mainmenu.control1 = true;
        Engine.Frame();
        Press("customStyles[4]");
        Assert.Equal("True", PlayerPrefs.GetString("DualMode"));
        // The ok1 marker moves with the chosen mode, drawn at 960 for dual and 512 for single.
        Assert.True(Shows("texture ok1 960"));
        Press("customStyles[5]");
        Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
        Assert.True(Shows("texture ok1 512"));
        Press("customStyles[14]");
        Assert.Contains("ads: HideAdmobInterstitial", game.Events);
        Assert.True(Shows("button customStyles[15]"));
        // Two back presses leave the level picker and then the view chooser, bringing back the
        // play button and adBtn.
        Press("customStyles[13]");
        Press("customStyles[13]");
        Assert.True(Shows("button customStyles[10]"));
        Assert.NotNull(GameObject.Find("adBtn"));
    }

    [Fact]
    public void LevelPickerSetsTheMissionShowsTheLoadingBarAndLoadsLevel1()
    {
        // Mend: a stored mission other than the one before the level (3 here) stayed set.
        new Game(prefs: new (string, object)[] { ("Level1Clear", "True"), ("Mission", 3), ("DualMode", "False") });
        mainmenu.control1 = true;
        mainmenu.selectionscreen = true;
        Engine.Frame();
        // With only Level1Clear set, 7 lock textures are drawn, one for each uncleared level of
        // eight.
        Assert.Equal(7, Count("texture levellock"));
        Press("customStyles[16]");
        Assert.Equal(2, PlayerPrefs.GetInt("Mission"));
        Assert.True(Shows("texture level2 ") && Shows("texture emptyProgressBar"));
        // Single requires exactly one fullProgressBar draw, and comparing that line across a frame
        // shows the bar changes.
        string bar = Drawn.Single(l => l.StartsWith("texture fullProgressBar"));
        Engine.Frame();
        Assert.NotEqual(bar, Drawn.Single(l => l.StartsWith("texture fullProgressBar")));
        Wait(0.2f);
        Assert.Equal("Level1", Scene);
        Assert.True(Alive(GameObject.Find("Level2pack")));
    }

    [Theory]
    [InlineData(0, 5, "customStyles[15]", 1)]
    [InlineData(1, 1, "customStyles[16]", 2)]
    [InlineData(1, 3, "customStyles[16]", 2)]
    [InlineData(8, 8, "customStyles[23]", 9)]
    public void LevelPickerLocksUnclearedLevelsAndSetsTheMissionOfTheLevel(int cleared, int mission, string level, int after)
    {
        // Levels 1 to cleared are seeded as cleared, plus a stored Mission, so 8 minus cleared
        // locks are expected; for example, cleared 8 with mission 8 and style 23 leaves Mission at
        // 9.
        new Game(prefs: Enumerable.Range(1, cleared).Select(n => ("Level" + n + "Clear", (object)"True")).Append(("Mission", mission)).ToArray());
        mainmenu.control1 = true;
        mainmenu.selectionscreen = true;
        Engine.Frame();
        Assert.Equal(8 - cleared, Count("texture levellock"));
        Press(level);
        Assert.Equal(after, PlayerPrefs.GetInt("Mission"));
    }

    [Fact]
    public void EscapeClosesTheLayersInOrderThenTogglesTheQuitDialog()
    {
        Game game = new Game();
        mainmenu.control1 = true;
        mainmenu.selectionscreen = true;
        // adBtn is deactivated first so the test can see the second Escape bring it back.
        GameObject.Find("adBtn").SetActive(false);
        Engine.Frame();
        Escape();
        Assert.True(Shows("button customStyles[4]"));
        Escape();
        Assert.True(Shows("button customStyles[10]"));
        Assert.NotNull(GameObject.Find("adBtn"));
        Escape();
        Assert.True(Shows("texture DialogueQuit"));
        game.Forget();
        // With the quit dialog open, this Escape must close it, and ShowBanner is expected in the
        // log.
        Escape();
        Assert.False(Shows("DialogueQuit"));
        Assert.Contains("ads: ShowBanner", game.Events);
    }
}
