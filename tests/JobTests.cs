/*
 * Each test starts one or more scenes through HostTest.Run, drives them with host commands such as
 * click, tap, key, hold, trigger, collide and wait, and then checks member values, PlayerPrefs,
 * static game fields and the printed lines. xUnit builds a new instance for each test, so
 * PlayerPrefs are cleared once per test, and a later Run within the same test sees what earlier
 * ones stored. Static game fields are not reset between tests, so the tests that depend on them
 * set them first. Opened reads only the output of one Run or Do, because Do empties the captured
 * text each time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of shared/jobs.md, run as its user runs it through the host.
/// </summary>
public class JobTests : HostTest
{
    /// <summary>
    /// Looked up by the Player tag on each access, so after a new Run it gives the shark of the
    /// scene just loaded.
    /// </summary>
    static GameObject Shark
    {
        get { return GameObject.FindWithTag("Player"); }
    }

    [Fact]
    public void LoadingCyclesFramesPulsesAndOpensTheNamedScene()
    {
        // Set before the scene starts; the test expects the loader to open Win when it finishes.
        StaticVariables._loadScene = "Win";
        Run("LoadingScene");
        // The first frame shown is Loader2 and the next is Loader3 after 0.4 s. At 0.9 s the pulse
        // is rising with alpha between 0.19 and 1, and the named scene opens between 0.9 and 1.1
        // s.
        Assert.Equal("Loader2", Get<GUITexture>("Loading.Loader").texture.name);
        Do("wait 0.4");
        Assert.Equal("Loader3", Get<GUITexture>("Loading.Loader").texture.name);
        Do("wait 0.5");
        Assert.True(Get<bool>("Loading.increment"));
        Assert.InRange(Get<float>("Loading.alpha"), 0.19f, 1f);
        Assert.Equal(new[] { "Win" }, Opened(Do("wait 0.2")));
    }

    [Fact]
    public void MenuOpensPlaySettingsAndHome()
    {
        // Play reaches Sharkselection through LoadingScene, and Home reaches Menu through Loading,
        // each only within the 1.1 s wait; Settings opens at once. The first Menu in each list is
        // the Run's own load.
        Assert.Equal(new[] { "Menu", "LoadingScene", "Sharkselection" }, Opened(Run("Menu", "click menuscene.Play", "wait 1.1")));
        Assert.Equal(new[] { "Menu", "Settings" }, Opened(Run("Menu", "click menuscene.Settings")));
        Assert.Equal(new[] { "Menu", "Loading", "Menu" }, Opened(Run("Menu", "click menuscene.Home", "wait 1.1")));
        // More is checked only by what it prints.
        Assert.Contains("more...", Do("click menuscene.More"));
    }

    [Fact]
    public void SoundSwitchStartsOnFlipsAndKeepsOff()
    {
        Run("Menu");
        // On cleared PlayerPrefs the menu stores Sound as On and sets full volume.
        Assert.Equal("On", PlayerPrefs.GetString("Sound"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("onTexture", Get<GameObject>("SoundOnOffCanvas.Soundon").GetComponent<Image>().sprite.name);
        Do("click SoundOnOffCanvas.Musicon");
        Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("OffTexture", Get<GameObject>("SoundOnOffCanvas.Soundon").GetComponent<Image>().sprite.name);
        // The second Run keeps PlayerPrefs, so the stored Off is read back, and the scene starts
        // muted with the off sprite.
        Run("Menu");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("OffTexture", Get<GameObject>("SoundOnOffCanvas.Soundon").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void StoreAsksBillingForEachProductAndGoesHome()
    {
        // One Run clicks every store button. Each product button asks billing for its product and,
        // with no payment made, prints a not paid result; Home then goes through Loading back to
        // Menu.
        string printed = Run("Menu", "click storescene.Unlockall", "click storescene.Unlocklevels", "click storescene.Unlocksharks", "click storescene.Noads", "click storescene.Restore", "click storescene.Home", "wait 1.1");
        foreach (string product in new[] { "unlockalllevelsandsharks", "unlockalllevels", "unlockallsharks", "noads" })
        {
            Assert.Contains("GoogleIAB purchase com.evil.shark.attack." + product + ": not paid", printed);
        }
        Assert.Contains("restore", printed);
        Assert.Equal(new[] { "Menu", "Loading", "Menu" }, Opened(printed));
    }

    [Fact]
    public void OfferPopupLogsAndCloses()
    {
        // The offer button only prints, and Close deactivates the popup object.
        Assert.Contains("Offer...", Run("Menu", "click popupbtnaction.Offer"));
        Do("click popupbtnaction.Close");
        Assert.False(Get<GameObject>("popupanim.popup").activeSelf);
    }

    [Fact]
    public void BackgroundFillsTheCameraView()
    {
        Run("Menu");
        Vector3 scale = Get<SpriteRenderer>("localscale.spriteRenderer").transform.localScale;
        // For the stub's 1280 by 800 screen the width scale is 10 * 1280 / 800 / 10.24 = 1.5625
        // and the height scale is 10 / 7.68 ≈ 1.302, checked to four decimals.
        Assert.Equal(10f * 1280 / 800 / 10.24f, scale.x, 4);
        Assert.Equal(10f / 7.68f, scale.y, 4);
    }

    [Fact]
    public void MenuStartsAdsAndWinAndFailShowThem()
    {
        // The ads flag is static and may be left set by an earlier test, so it is cleared here;
        // Win then shows no ad until Menu has initialised ads.
        Advertisement.isInitialized = false;
        Assert.DoesNotContain("Advertisement shown", Run("Win", "wait 1.1"));
        Assert.Contains("Advertisement initialised, game id YOUR_ANDROID_GAME_ID", Run("Menu"));
        // Win shows its ad between 0.95 and 1.05 s after loading, and Fail between 0.75 and 0.85
        // s.
        Assert.DoesNotContain("Advertisement shown", Run("Win", "wait 0.95"));
        Assert.Contains("Advertisement shown", Do("wait 0.1"));
        Assert.DoesNotContain("Advertisement shown", Run("Fail", "wait 0.75"));
        Assert.Contains("Advertisement shown", Do("wait 0.1"));
    }

    [Fact]
    public void LevelSelectionStepsLocksAndOpensUnlockedSlots()
    {
        // After 0.1 s the current slot is unlocked, with Continue at alpha 0.5. Next moves to slot
        // 2, which is locked on cleared prefs and dims Continue to 0.2.
        Run("LevelSelectionMain", "wait 0.1");
        Assert.False(Get<GUITexture>("LevelSelection.LevelLock").enabled);
        Assert.Equal(0.5f, Get<GUITexture>("LevelSelection.Continue").color.a);
        Do("tap LevelSelection.NextButton");
        Assert.Equal(2, Get<int>("LevelSelection.CurrentIndex"));
        Assert.True(Get<GUITexture>("LevelSelection.LevelLock").enabled);
        Assert.Equal(0.2f, Get<GUITexture>("LevelSelection.Continue").color.a);
        // Selecting a locked slot opens nothing. Back on slot 1, the selector stores Level 1 and
        // opens level1 through Loading.
        Assert.Empty(Opened(Do("tap LevelSelection.HiddenSelector", "wait 1.1")));
        string printed = Do("tap LevelSelection.PrevButton", "tap LevelSelection.HiddenSelector", "wait 1.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(new[] { "Loading", "level1" }, Opened(printed));
        // Back opens SharkSelection directly, with no loading scene.
        Assert.Equal(new[] { "LevelSelectionMain", "SharkSelection" }, Opened(Run("LevelSelectionMain", "wait 0.1", "tap LevelSelection.Back", "wait 0.1")));
    }

    [Fact]
    public void SharkSwimsTurnsJumpsAndScores()
    {
        // Holding Up for 0.5 s plays the swim sound and moves the shark forward in z. Holding
        // Right for 0.5 s turns its yaw to between 10 and 30 degrees.
        Run("Level2");
        Vector3 start = Shark.transform.position;
        Assert.Contains("play SwimSound", Do("hold UpArrow 0.5"));
        Assert.True(Shark.transform.position.z > start.z);
        Do("hold RightArrow 0.5");
        Assert.InRange(Shark.transform.eulerAngles.y, 10f, 30f);
        Assert.Contains("play SHARK JUMP", Do("key Space"));
        // A collision with Objects stores a LevelScore of 10, 20 or 30 at random, and the pop text
        // shows that value with a plus sign.
        Do("collide Objects");
        int score = PlayerPrefs.GetInt("LevelScore");
        Assert.Contains(score, new[] { 10, 20, 30 });
        Assert.Equal("+" + score, Text("Controller.ScorePop"));
    }

    [Fact]
    public void CaughtPeopleScoreAndFailPeopleCostHearts()
    {
        // Set before Run so that it is already in PlayerPrefs when the scene loads.
        PlayerPrefs.SetInt("currentlevel", 3);
        string printed = Run("Level3", "trigger EnemyMale");
        Assert.Contains("play GuyScream", printed);
        // The +100 pop shows at once, but LevelScore and TargetsFinished change only after the
        // next 0.1 s.
        Assert.Equal("+100", Text("Controller.ScorePop"));
        Assert.Equal(0, GameManager.TargetsFinished);
        Do("wait 0.1");
        Assert.Equal(100, PlayerPrefs.GetInt("LevelScore"));
        Assert.Equal(1, GameManager.TargetsFinished);
        // Taken before the fail triggers, so the same objects can still be checked after they are
        // deactivated.
        GameObject heart1 = GameObject.Find("Heart1");
        GameObject heart3 = GameObject.Find("Heart3");
        // Health goes from 3 to 2 on the first fail, hiding Heart1, then from 2 to 1. The third
        // fail hides Heart3, sets health back to 3, stores region 1 and opens Fail.
        Do("trigger fail");
        Assert.Equal(2, PlayerPrefs.GetInt("health"));
        Assert.False(heart1.activeSelf);
        Do("trigger fail");
        Assert.Equal(1, PlayerPrefs.GetInt("health"));
        printed = Do("trigger fail");
        Assert.False(heart3.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("health"));
        Assert.Equal(1, PlayerPrefs.GetInt("region"));
        Assert.Equal(new[] { "Fail" }, Opened(printed));
    }

    [Fact]
    public void MeetingTheTargetStoresTheWinAndOpensWin()
    {
        PlayerPrefs.SetInt("currentlevel", 1);
        // Level1 needs two targets, so after one the counter reads 1/2. The second target plays
        // the win music at once but stores nothing yet.
        Run("Level1", "trigger EnemyMale", "wait 0.2");
        Assert.Equal("1/2", Text("GameManager.CounterText"));
        string printed = Do("trigger EnemyFeMale", "wait 0.2");
        Assert.Contains("play WinMusic", printed);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevels"));
        // One second later Win opens, with UnlockedLevels and the island count at 2, cash at 250
        // and TotalScore at 240 or 250.
        printed = Do("wait 1");
        Assert.Equal(new[] { "Win" }, Opened(printed));
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(2, PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked));
        Assert.Equal(250, PlayerPrefs.GetInt(SharkGameEnum._inGameCash));
        Assert.Contains(PlayerPrefs.GetInt("TotalScore"), new[] { 240, 250 });
        // PlayerPrefs survive this second Run, so winning Level1 again, with Escape pressed twice
        // along the way, adds another 250 cash for 500.
        Run("Level1", "trigger EnemyMale", "trigger EnemyFeMale", "wait 0.08", "key Escape", "wait 1", "key Escape", "wait 1.1");
        Assert.Equal(500, PlayerPrefs.GetInt(SharkGameEnum._inGameCash));
    }

    [Fact]
    public void RunningOutOfTimeOpensTheTimerFail()
    {
        // The timer reads 59 after 1 s. At 60.1 s the level fails, stores region 2 and opens the
        // lower-case fail scene, showing the time-out panel and not the human one.
        Run("Level2", "wait 1");
        Assert.Equal("59", Text("TimeManager.TimerText"));
        string printed = Do("wait 59", "wait 0.1");
        Assert.True(TimeManager.LevelFailed);
        Assert.Equal(2, PlayerPrefs.GetInt("region"));
        Assert.Contains("play LevelFailMusic", printed);
        Assert.Equal(new[] { "fail" }, Opened(printed));
        Assert.True(Get<GameObject>("failaim.timeour").activeSelf);
        Assert.False(Get<GameObject>("failaim.Human").activeSelf);
    }

    [Fact]
    public void FirstLevelShowsHelpThatCloses()
    {
        PlayerPrefs.SetInt("currentlevel", 1);
        // The static help flag is reset so the help shows whatever earlier tests did. The help
        // stays up after Escape and holds timeScale at 0 until its button is clicked.
        Controller._helpShown = "NotShown";
        Run("Level1", "key Escape");
        Assert.True(Get<GameObject>("helpnew.help").activeSelf);
        Assert.False(Get<GameObject>("Controller.HelpObj").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Do("click helpnew.Help");
        Assert.False(Get<GameObject>("helpnew.help").activeSelf);
        Assert.True(Get<GameObject>("helpnew.timer").activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PauseMenuPausesResumesReloadsAndGoesHome()
    {
        // Pause sets timeScale to 0 and swaps the pause button for the resume menu; Resume sets it
        // back to 1.
        Run("Level2", "click pausemenu.OnButtonClick Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Get<GameObject>("pausemenu.ResumeMenuParent").activeSelf);
        Assert.False(Get<GameObject>("pausemenu.Pausemenu").activeSelf);
        Do("click pausemenu.OnButtonClick Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<GameObject>("pausemenu.ResumeMenuParent").activeSelf);
        Assert.Equal(new[] { "Level2" }, Opened(Do("click pausemenu.OnButtonClick PlayAgain")));
        // Home from the paused state must restore timeScale to 1 itself, since HostTest resets it
        // only when a test starts.
        Assert.Equal(new[] { "Menu" }, Opened(Do("click pausemenu.OnButtonClick Pause", "click pausemenu.OnButtonClick Home")));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WinScreenGoesOnHomeRatesAndCloses()
    {
        // Rate us prints rateus, and close hides the win popup. Next reaches LevelSelectionMain
        // through LoadingScene; that list has no Win because Run's output was already taken.
        Assert.Contains("rateus", Run("Win", "click winrateus.Rateus"));
        Do("click winrateus.close");
        Assert.False(Get<GameObject>("winpopupanim.winpopup").activeSelf);
        Assert.Equal(new[] { "LoadingScene", "LevelSelectionMain" }, Opened(Do("click winscene.Next", "wait 1.1")));
        Assert.Equal(new[] { "Win", "Loading", "Menu" }, Opened(Run("Win", "click winscene.Home", "wait 1.1")));
    }

    [Fact]
    public void FailScreenShowsTheReasonRetriesAndGoesHome()
    {
        // Region 1 shows the Human panel and its text, not the time-out panel. With currentlevel
        // 3, Retry opens MyLevel02 through LoadingScene.
        PlayerPrefs.SetInt("region", 1);
        PlayerPrefs.SetInt("currentlevel", 3);
        Run("Fail");
        Assert.True(Get<GameObject>("failaim.Human").activeSelf);
        Assert.True(Get<Text>("failaim.humantext").gameObject.activeSelf);
        Assert.False(Get<GameObject>("failaim.timeour").activeSelf);
        Assert.Equal(new[] { "LoadingScene", "MyLevel02" }, Opened(Do("click failscene.Retry", "wait 1.1")));
        Assert.Equal(new[] { "Fail", "Loading", "Menu" }, Opened(Run("Fail", "click failscene.Home", "wait 1.1")));
    }

    [Fact]
    public void LevelCompleteAddsTheBonusAndOffersItsButtons()
    {
        PlayerPrefs.SetInt("Level", 2);
        PlayerPrefs.SetInt("LevelScore", 100);
        PlayerPrefs.SetInt("TotalScore", 1000);
        // Menu runs first so that ads are initialised whatever order the tests run in.
        Run("Menu");
        Run("LevelComplete", "wait 0.6");
        // TotalScore started at 1000 and the level scored 100, so anything over 1100 is the bonus,
        // a multiple of 20 from 20 to 380. For example, a total of 1240 gives 140, shown after a
        // label padded with spaces.
        int bonus = PlayerPrefs.GetInt("TotalScore") - 1100;
        Assert.True(bonus % 20 == 0 && bonus >= 20 && bonus <= 380, "bonus " + bonus);
        Assert.Equal("Bonus           : " + bonus, Text("LevelComplete.BonusScore"));
        // LBoard only prints, and MGames goes through OpenURL, which the stub logs.
        Assert.Contains("At Leadboard", Do("tap LevelComplete.LBoard"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.moregames&hl=en", Do("tap LevelComplete.MGames"));
        Assert.Contains("Advertisement shown", Do("wait 1.9"));
        // Replay opens Level2 directly, matching the stored Level, and Home opens Sharkselection.
        Assert.Equal(new[] { "Level2" }, Opened(Do("tap LevelComplete.Replay", "wait 0.1")));
        Assert.Equal(new[] { "LevelComplete", "Sharkselection" }, Opened(Run("LevelComplete", "wait 0.6", "tap LevelComplete.Home", "wait 0.1")));
        string printed = Run("LevelComplete", "wait 0.6", "tap LevelComplete.NextButton", "wait 1.1");
        // Next stores 3 in both Level and currentlevel and opens Level3 through Loading.
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal(3, PlayerPrefs.GetInt("currentlevel"));
        Assert.Equal(new[] { "LevelComplete", "Loading", "Level3" }, Opened(printed));
    }

    [Fact]
    public void LevelFailRetriesTheStoredLevelOpensMoreGamesAndGoesHome()
    {
        // Level 4 is stored so that Retry opens Level4, and Menu runs first to initialise ads.
        // LevelFail shows its ad within 0.6 + 1.95 = 2.55 s of loading, and Home opens SharkMenu.
        PlayerPrefs.SetInt("Level", 4);
        Run("Menu");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.moregames&hl=en", Run("LevelFail", "wait 0.6", "tap LevelFail.Mgames"));
        Assert.Contains("Advertisement shown", Do("wait 1.95"));
        Assert.Equal(new[] { "LevelFail", "Level4" }, Opened(Run("LevelFail", "wait 0.6", "tap LevelFail.RetryButton", "wait 0.1")));
        Assert.Equal(new[] { "LevelFail", "SharkMenu" }, Opened(Run("LevelFail", "wait 0.6", "tap LevelFail.Home", "wait 0.1")));
    }
}
