/*
 * Plays the level scene, set up by Game.Level with the preferences the menu writes, and drives it
 * with taps, hovers, head turns, key presses, button clicks and waits. It then checks the static
 * state of tap, SimpleGUI, scorecounter and itemscollision, the saved preferences, the reported
 * events and the lines of the last drawn screen. Game restores those statics for each test, so
 * tests read and set them directly. Per-mission numbers are kept in the tests themselves: the star
 * bands in Bands, and each mission's lowest passing count in the Next test.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Theory]
    [InlineData(3, "False", "Level3pack", "cam2", "Control")]
    [InlineData(9, "True", "Level9pack", "Control", "cam2")]
    public void PreferencesShowTheRigAndThePackOfTheMission(int mission, string dual, string pack, string rig, string other)
    {
        // With dual "True" the Control rig is active and cam2 is not, otherwise the reverse; of
        // all scene objects whose names end in pack, only the chosen mission's one exists.
        Level(mission, dual);
        Assert.Equal(new[] { pack }, Engine.SceneObjects().Select(o => o.name).Where(n => n.EndsWith("pack")));
        Assert.NotNull(GameObject.Find(rig));
        Assert.Null(GameObject.Find(other));
    }

    [Fact]
    public void SingleTapPopsButRedNeedsADoubleTapAndShowsTheHint()
    {
        Game game = Level(1);
        GameObject blue = Tagged("blue")[0];
        Tap(blue);
        Assert.False(Alive(blue));
        Assert.Contains("audio: PlayOneShot cam2 ballonpop3", game.Events);
        Assert.NotNull(GameObject.Find("blueburst(Clone)"));
        GameObject red = Tagged("red")[0];
        // One tap on red keeps it alive and shows the hint; the double tap then pops it, so
        // together with the blue the count is 2.
        Tap(red);
        Assert.True(Alive(red));
        Assert.True(Shows("label \"Double tap the Red Balloon\""));
        Tap(red, 2);
        Assert.False(Alive(red));
        Assert.Equal(2, tap.count);
        // The item tally is checked after 0.6 seconds of frames, not at the taps.
        Wait(0.6f);
        Assert.Equal(200, tap.tappeditem);
    }

    // Mend: the editor's ray block acted on every platform, with the last touch's ray.
    [Fact]
    public void OnAPhoneASingleTapLeavesRedForTheFramesAfter()
    {
        Level(1);
        GameObject red = Tagged("red")[0];
        Tap(red);
        // The 0.3 seconds of frames carry no touch, so a ray left over from the single tap must
        // not pop red during them.
        Wait(0.3f);
        Assert.True(Alive(red));
        Assert.Equal(0, tap.count);
    }

    [Fact]
    public void InTheEditorTheBalloonUnderTheMousePops()
    {
        Level(1, platform: RuntimePlatform.WindowsEditor);
        GameObject red = Tagged("red")[0];
        // Hover only moves the mouse and runs a frame, with no click or touch, and in the editor
        // that alone pops red, counting one.
        Hover(red);
        Assert.False(Alive(red));
        Assert.Equal(1, tap.count);
    }

    [Fact]
    public void InDualModeTheCrosshairPopsWhatIsOnTheCentreLineThenWhereTheHeadTurns()
    {
        Level(1, "True");
        // With no input, 0.2 seconds are enough for the crosshair to pop three balloons, after
        // which none named balloon has an x of 0.
        Wait(0.2f);
        Assert.Equal(3, tap.count);
        Assert.DoesNotContain(Engine.SceneObjects(), o => o.name == "balloon" && o.transform.position.x == 0f);
        Camera head = GameObject.Find("RCamera").GetComponent<Camera>();
        GameObject target = Tagged("yellow")[1];
        // The second yellow's screen point as RCamera sees it; Look is given that point, after
        // which the crosshair pops the target and the count reaches 4.
        Vector2 p = Engine.ScreenPoint(target.transform.position, head).Value;
        Engine.Look(head, p.x, p.y);
        Wait(0.2f);
        Assert.False(Alive(target));
        Assert.Equal(4, tap.count);
    }

    [Theory]
    [InlineData(false, 5)]
    [InlineData(true, 4)]
    public void GreenBurstsTheClusterWithTheFlagsOfWhatItHeldThenClearsThem(bool redFirst, int cubes)
    {
        Level(1);
        GameObject cluster = Tagged("cluster")[0];
        // GetComponentsInChildren includes the cluster's own Transform, so the cluster itself is
        // filtered out of what it holds.
        GameObject[] held = cluster.GetComponentsInChildren<Transform>().Select(t => t.gameObject).Where(o => o != cluster).ToArray();
        if (redFirst)
        {
            // Popping the held red first leaves one balloon fewer for the burst, so 4 flags are
            // set instead of 5.
            Tap(held.Single(o => o.tag == "red"), 2);
        }
        Tap(held.Single(o => o.tag == "green"));
        // The count is 6 either way, whether the red was popped on its own or burst with the
        // cluster.
        Assert.Equal(6, tap.count);
        Assert.False(Alive(cluster));
        GameObject burst = GameObject.Find("clusterburst(Clone)");
        Assert.Equal(cubes, burst.GetComponent<prefabScript>().GOCubesPresentOrNot.Count(f => f));
        // One more than the cubes, since the burst's own Transform is in the list too.
        Assert.Equal(cubes + 1, burst.GetComponentsInChildren<Transform>().Length);
        // The flags set for this burst must not stay on the cluster prefab that the cam2 rig
        // holds.
        Assert.DoesNotContain(true, GameObject.Find("cam2").GetComponent<tap>().prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot);
        Wait(1.3f);
        Assert.Null(GameObject.Find("clusterburst(Clone)"));
    }

    [Fact]
    public void BlackBalloonEndsTheRun()
    {
        Game game = Level(1);
        Tap(Tagged("black")[0]);
        Assert.Contains("vibrate", game.Events);
        Assert.NotNull(GameObject.Find("effect"));
        // Death is not set at the tap itself; it and star1 follow within 0.5 seconds, along with
        // the game over texture.
        Assert.False(SimpleGUI.death);
        Wait(0.5f);
        Assert.True(SimpleGUI.death && tap.star1);
        Assert.True(Shows("texture gameovertext"));
    }

    [Fact]
    public void HudShowsHitsScoreAndTheMissionTarget()
    {
        Level(3);
        Tap(Tagged("blue")[0]);
        Wait(0.6f);
        Assert.True(Shows("texture blasttexture") && Shows("texture score"));
        // Mission 3's target is drawn as "/5340 " with a trailing space, beside a hit count of 1
        // and 100 for the single blue.
        Assert.True(Shows("label \"/5340 \"") && Shows("label \"1\"") && Shows("label \"100\""));
    }

    [Fact]
    public void DualHudIsDrawnForEachEyeWithCrosshairs()
    {
        Level(3, "True");
        // Each HUD item is drawn twice, once per eye, and each eye gets its own crosshair.
        Assert.Equal(2, Count("texture blasttexture"));
        Assert.Equal(2, Count("label \"/5340 \""));
        Assert.Equal(2, Count("texture crossaim"));
    }

    [Fact]
    public void PoppingTheWholePackByTouchEndsInTheTopBand()
    {
        Level(1);
        // Every balloon directly under Level1pack except blacks and clusters, popped with a double
        // tap when red; ToList fixes the set before the taps change the scene.
        foreach (GameObject balloon in Engine.SceneObjects().Where(o => o.transform.parent != null && o.transform.parent.gameObject.name == "Level1pack" && o.tag != "black" && o.tag != "cluster").ToList())
        {
            Tap(balloon, balloon.tag == "red" ? 2 : 1);
        }
        // Tagged puts the pack's own greens first, so Last is a green held in a cluster, and
        // popping it bursts that cluster.
        Tap(Tagged("green").Last());
        // 35 seconds let the ride reach the finish and grade the run, which lands in the top band.
        Wait(35f);
        Assert.True(tap.star5);
        Assert.Equal("True", PlayerPrefs.GetString("Level1Clear"));
        Assert.Equal(5, Count("texture staractive"));
    }

    public static IEnumerable<object[]> Bands()
    {
        // lows[m - 1] holds, for mission m, the lowest hit counts of stars 2, 3, 4 and 5; highs[m
        // - 1] is a count that must still grade 5.
        int[][] lows = { new[] { 24, 29, 32, 36 }, new[] { 39, 45, 53, 58 }, new[] { 53, 62, 71, 80 }, new[] { 65, 70, 75, 80 }, new[] { 66, 77, 88, 99 }, new[] { 70, 77, 82, 88 }, new[] { 77, 82, 86, 90 }, new[] { 82, 88, 92, 97 }, new[] { 88, 92, 97, 101 } };
        int[] highs = { 40, 65, 89, 100, 110, 110, 110, 110, 110 };
        // Seven rows per mission; for mission 1, 23 gives star 1, 24, 29, 32 and 36 give stars 2
        // to 5, and 40 and 41 both give 5.
        for (int mission = 1; mission <= 9; mission++)
        {
            yield return new object[] { mission, lows[mission - 1][0] - 1, 1 };
            for (int band = 0; band < 4; band++)
            {
                yield return new object[] { mission, lows[mission - 1][band], band + 2 };
            }
            // Mend: the old upper limit of the top band, and a count above it, graded nothing.
            yield return new object[] { mission, highs[mission - 1], 5 };
            yield return new object[] { mission, highs[mission - 1] + 1, 5 };
        }
    }

    [Theory]
    [MemberData(nameof(Bands))]
    public void FinishGradesTheHitsIntoAStarAndItsScreen(int mission, int hits, int star)
    {
        Level(mission);
        List<string> screen = Finish(hits);
        Assert.Equal(Enumerable.Range(1, 5).Select(s => s == star), new[] { tap.star1, tap.star2, tap.star3, tap.star4, tap.star5 });
        // A missing key reads as "", so the clear flag is saved only for stars 2 to 5.
        Assert.Equal(star > 1 ? "True" : "", PlayerPrefs.GetString("Level" + mission + "Clear"));
        Assert.Equal(star == 1, SimpleGUI.death);
        // Passing sets levelcomplete on missions 1 to 8 and finallevelclear on mission 9, while
        // death goes with star 1 alone.
        Assert.Equal(star > 1 && mission < 9, SimpleGUI.levelcomplete);
        Assert.Equal(star > 1 && mission == 9, SimpleGUI.finallevelclear);
        // One staractive texture is drawn per star earned, and the Next button, customStyles[25],
        // appears only when levelcomplete is set.
        Assert.Equal(star, screen.Count(l => l.StartsWith("texture staractive")));
        Assert.Contains(screen, l => l.StartsWith(star == 1 ? "texture gameovertext" : "texture leveltexture"));
        Assert.Equal(SimpleGUI.levelcomplete, screen.Any(l => l.StartsWith("button customStyles[25]")));
        Assert.False(GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled);
    }

    // Mend: resuming, by the button or the back key, turned the sound on even when it was off.
    [Theory]
    [InlineData("True", 1f)]
    [InlineData("False", 0f)]
    public void PauseStopsTapAndTimeThenResumeRestartAndMenu(string soundOn, float volume)
    {
        // Level's own SoundOn "True" comes first in the list, so this later value replaces it when
        // the prefs are set in order.
        Game game = Level(2, more: ("SoundOn", soundOn));
        tap rig = GameObject.Find("cam2").GetComponent<tap>();
        Escape();
        Assert.True(SimpleGUI.IsPause && MouseLock.pause && !rig.enabled);
        // Pausing sets timeScale to 0.001, not 0, and disables the tap rig.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.True(Shows("texture pauseBgTex") && Shows("label \"Tip :\""));
        Assert.Contains("ads: ShowBanner\nads: showUnityHeyzap", game.Events);
        // customStyles[3] resumes, and the volume comes back as 1 or 0 according to SoundOn.
        Press("customStyles[3]");
        Assert.True(!SimpleGUI.IsPause && rig.enabled && Time.timeScale == 1f);
        Assert.Equal(volume, AudioListener.volume);
        Escape();
        // The back key pauses and a second press resumes, under the same volume rule.
        Escape();
        Assert.Equal((false, volume), (SimpleGUI.IsPause, AudioListener.volume));
        Press("customStyles[0]");
        Assert.True(SimpleGUI.IsPause);
        game.Forget();
        // customStyles[1] restarts: the load is reported in this frame, but IsPause reads false
        // only after the next frame.
        Press("customStyles[1]");
        Assert.Contains("scene: Level1", game.Events);
        Engine.Frame();
        Assert.False(SimpleGUI.IsPause);
        Escape();
        // customStyles[2] goes to the menu, whose customStyles[4] button is drawn from the frame
        // after.
        Press("customStyles[2]");
        Assert.Equal("MainMenu", Scene);
        Engine.Frame();
        Assert.True(Shows("button customStyles[4]"));
    }

    // Mend: missions 2 to 9 could only draw their first tip.
    [Fact]
    public void EitherTipOfMissionTwoCanShow()
    {
        Level(2);
        HashSet<string> tips = new HashSet<string>();
        for (int i = 0; i < 12; i++)
        {
            Escape();
            // The tip is the label text between the first pair of quotes; the Gui stub writes a
            // newline as \n, so the second tip is compared with that escape.
            tips.UnionWith(Drawn.Where(l => l.StartsWith("label") && l.Contains("customStyles[26]")).Select(l => l.Split('"')[1]));
            Press("customStyles[3]");
        }
        Assert.Equal(new[] { "Double Tap the Red balloons", "Tap green balloons to \\nblast the full cluster" }, tips.OrderBy(t => t));
    }

    [Fact]
    public void GameOverScreenRestartsOrGoesToTheMenu()
    {
        Game game = Level(1);
        Finish(0);
        // Game over also slows time to 0.001 instead of stopping it.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Contains("ads: ShowHeyzapAndAppLovinAndAdmob\nads: ShowBanner", game.Events);
        Press("customStyles[1]");
        Engine.Frame();
        Assert.Equal(("Level1", false), (Scene, SimpleGUI.death));
        Finish(0);
        Press("customStyles[2]");
        Engine.Frame();
        Assert.Equal("MainMenu", Scene);
        Assert.True(Shows("button customStyles[4]"));
    }

    [Theory]
    [InlineData(1, 1, 2)]
    [InlineData(1, 3, 4)]
    [InlineData(8, 8, 9)]
    public void NextAdvancesTheMissionThroughEveryClearedLevelAndReloads(int mission, int cleared, int after)
    {
        // Marks missions mission + 1 up to cleared as cleared; e.g. (1, 3, 4) saves Level2Clear
        // and Level3Clear, so Next skips both and lands on 4, while for (8, 8, 9) the range is
        // empty.
        Level(mission, more: Enumerable.Range(mission + 1, cleared - mission).Select(n => ("Level" + n + "Clear", (object)"True")).ToArray());
        // Each mission's lowest star 2 count from Bands, so the run only just passes.
        Finish(new[] { 24, 39, 53, 65, 66, 70, 77, 82 }[mission - 1]);
        // A passed run stops time fully, unlike the 0.001 of pause and game over; Next restores 1
        // and reloads with the new mission's pack.
        Assert.Equal(0f, Time.timeScale);
        Press("customStyles[25]");
        Engine.Frame();
        Assert.Equal(after, PlayerPrefs.GetInt("Mission"));
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(GameObject.Find("Level" + after + "pack"));
    }

    // Mend: the HUD was drawn over the final level's screen.
    [Fact]
    public void FinalLevelShowsItsOwnScreenWithoutTheHud()
    {
        Game game = Level(9);
        // 101 is mission 9's lowest star 5 count; neither its 8800 target nor the Next button may
        // be drawn.
        List<string> screen = Finish(101);
        Assert.True(SimpleGUI.finallevelclear);
        Assert.Contains(screen, l => l.StartsWith("texture leveltexture"));
        Assert.DoesNotContain(screen, l => l.Contains("blasttexture") || l.Contains("/8800") || l.StartsWith("button customStyles[25]"));
        Assert.Contains("ads: showunityOrApplovin\nads: ShowBanner", game.Events);
        Assert.Equal(0f, Time.timeScale);
    }

    [Theory]
    [InlineData(1, 0, "False", 1, "AdScene", 1)]
    [InlineData(1, 0, "True", 1, "Level1", 1)]
    [InlineData(1, 24, "False", 1, "AdScene", 1)]
    [InlineData(1, 24, "True", 2, "Level1", 3)]
    [InlineData(9, 101, "False", 1, "Level1", 9)]
    public void DualModeReloadsOrGoesToTheNextLevelByItself(int level, int hits, string adsFree, int cleared, string scene, int mission)
    {
        // Dual mode with Level2Clear up to Level{cleared}Clear saved and AdsFree overridden; e.g.
        // (1, 24, True, 2) passes mission 1 with Level2 cleared, reloads Level1 and saves mission
        // 3, while (9, 101, False) reloads Level1 and keeps mission 9.
        Game game = Level(level, "True", more: Enumerable.Range(2, cleared - 1).Select(n => ("Level" + n + "Clear", (object)"True")).Append(("AdsFree", adsFree)).ToArray());
        Finish(hits, tapping: true);
        Assert.True(Shows("texture reloading"));
        game.Forget();
        Wait(2f);
        Assert.Contains("scene: " + scene, game.Events);
        // Mend: each GUI pass queued one more load, so a tapped frame, with two passes, loaded twice.
        Assert.Equal(scene == "Level1" ? 1 : 0, game.Events.Split("scene: ")[0].Split("audio: Play GUI").Length - 1);
        Assert.Equal(mission, PlayerPrefs.GetInt("Mission"));
    }

    [Fact]
    public void ScoreCountsUpOneAFrameThenTheItemsFiftyAtATime()
    {
        Level(1);
        // 3000 items and then 30 hits, a star 3 run on mission 1.
        tap.tappeditem = 3000;
        Finish(30);
        for (int i = 0; i < 10; i++)
        {
            Engine.Frame();
        }
        // Ten frames after grading, the score has risen by one per frame while the items have not
        // yet started.
        Assert.Equal((10, 0), (scorecounter.score, scorecounter.tappeditems));
        Wait(3f);
        // After 3 more seconds both have reached their totals; 3000 counted 50 at a time takes 60
        // steps.
        Assert.Equal((30, 3000), (scorecounter.score, scorecounter.tappeditems));
        Assert.True(Shows("label \"30\" customStyles[26]") && Shows("label \"3000\" customStyles[26]"));
    }

    [Theory]
    [InlineData("True", "audio: Play Music")]
    [InlineData("False", "audio: Stop Music")]
    public void MusicFollowsSoundOn(string soundOn, string line)
    {
        Game game = Level(1, more: ("SoundOn", soundOn));
        Assert.Contains(line, game.Events);
    }

    [Fact]
    public void CrowdLoopsStartAsTheTrainPassesEachTrigger()
    {
        Game game = Level(1);
        // crowd1 starts within 2.5 seconds of the ride; moving the train to 19.5 then starts
        // crowd2, looped.
        Wait(2.5f);
        Assert.Contains("audio: Play loopingbahn_zug1 crowd1", game.Events);
        Ride(19.5f);
        Assert.Contains("audio: Play loopingbahn_zug1 crowd2", game.Events);
        Assert.True(GameObject.Find("loopingbahn_zug1").GetComponent<AudioSource>().loop);
    }

    [Fact]
    public void BalloonsRiseOnTheirOwnOrOnceTheWagonPassesTheString()
    {
        Level(1);
        GameObject floating = GameObject.Find("floatingballoon");
        GameObject rising = GameObject.Find("risingballoon");
        Wait(4.5f);
        // By 4.5 seconds the floating balloon has risen past 0.6, while the rising one still waits
        // at 1 until the wagon, 1.2 behind the train, passes its string.
        Assert.True(floating.transform.position.y > 0.6f);
        Assert.Equal(1f, rising.transform.position.y);
        Wait(1.5f);
        Assert.True(rising.transform.position.y > 1f);
    }

    [Fact]
    public void MineTurnsIntoTheBlackBurstWhenTheSpikeRisesIntoIt()
    {
        Level(1);
        Wait(2f);
        Assert.NotNull(GameObject.Find("mine"));
        Wait(2.5f);
        Assert.Null(GameObject.Find("mine"));
        // Vector3 prints with at most two decimals, so the burst's place reads as (8, 1.6, 3).
        Assert.Equal("(8, 1.6, 3)", GameObject.Find("blackeffect(Clone)").transform.position.ToString());
    }

    [Fact]
    public void WagonCollectsThePickupsOfEachSetAndGameModeShowsTheBars()
    {
        Game game = Level(1, more: ("GameMode", "True"));
        Wait(30f);
        // After 30 seconds the wagon, named "wagen  1" with two spaces, has collected 90 pickups,
        // health is 980, and sets 1 and 2 are gone while set 3 still shows.
        Assert.Equal(90, GameObject.Find("wagen  1").GetComponent<itemscollision>().collecteditems);
        Assert.Equal(980f, itemscollision.MAX_HEALTH);
        Assert.Contains("audio: PlayOneShot wagen  1 candy", game.Events);
        Assert.Contains("vibrate", game.Events);
        Assert.Equal((false, false, true), (GameObject.Find("item1") != null, GameObject.Find("item2") != null, GameObject.Find("item3") != null));
        Assert.True(Shows("texture clockBG") && Shows("texture clockFG") && Shows("label \"90\""));
    }

    [Theory]
    [InlineData(965f, 12.1f, 1000f, false)]
    [InlineData(990f, 12.1f, 1000f, false)]
    [InlineData(20f, 13.1f, 0f, false)]
    [InlineData(10f, 13.1f, -10f, true)]
    public void HealthIsCappedAvoidCostsTwentyAndBelowZeroIsDeath(float before, float train, float after, bool death)
    {
        Level(1);
        itemscollision.MAX_HEALTH = before;
        Ride(train);
        Assert.Equal(after, itemscollision.MAX_HEALTH);
        Assert.Equal(death, SimpleGUI.death);
    }

    [Fact]
    public void SetActivationShowsTheNextSetOnlyFiveSecondsAfterTheLast()
    {
        Level(1);
        // At 8.1 only set 1 shows; at 15.1 set 2 is still held back, and it appears at 22.1 only
        // once 5.1 more seconds have passed.
        Ride(8.1f);
        Assert.Equal((true, false), (GameObject.Find("item1") != null, GameObject.Find("item2") != null));
        Ride(15.1f);
        Assert.Null(GameObject.Find("item2"));
        Wait(5.1f);
        Ride(22.1f);
        Assert.Equal((false, true), (GameObject.Find("item1") != null, GameObject.Find("item2") != null));
    }
}
