/*
 * Drives game scenes through a host with scripted steps (keys, taps, clicks, collisions, waits)
 * and checks the stored preferences, static fields, on-screen text and time scale that result.
 * Each test starts a scene with Run, continues it with Do, and reads state through Text, Get and
 * Opened. PlayerPrefs values carry across loop iterations, so the loops set or clear the keys they
 * rely on before each run. Later steps in a test build on earlier ones, so their order matters.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on, through the host.
/// </summary>
public class RuleTests : HostTest
{
    [Fact]
    public void LevelTargetsComeFromTheStoredLevel()
    {
        // Level 51 expects the same target as level 1, so the table covers both ends of the
        // stored-level range and one value past it.
        foreach (var (level, target) in new[] { (1, 2), (13, 10), (50, 30), (51, 2) })
        {
            PlayerPrefs.SetInt("currentlevel", level);
            // The short wait lets the scene set its target before the assertions read it.
            Run("Level" + level, "wait 0.1");
            Assert.Equal(target, GameManager.TargetRef);
            Assert.Equal("0/" + target, Text("GameManager.CounterText"));
        }
    }

    [Fact]
    public void WinCashFollowsTheLevelScoreBand()
    {
        foreach (var (score, cash) in new[] { (500, 300), (1999, 500), (2000, 750), (3000, 1000) })
        {
            // Clearing every value keeps cash won in one round from adding to the next.
            PlayerPrefs.values.Clear();
            Run("Level1");
            // The expected cash assumes the two EnemyMale triggers raise the score by 200, so 1999
            // starts from 1799 and pays 500, while 2000 pays 750.
            PlayerPrefs.SetInt("LevelScore", score - 200);
            Do("trigger EnemyMale", "trigger EnemyMale", "wait 1.3");
            Assert.Equal(cash, PlayerPrefs.GetInt(SharkGameEnum._inGameCash));
        }
    }

    [Fact]
    public void JumpWaitsTwoSecondsAndNotWhilePaused()
    {
        Run("Level2");
        Assert.Contains("play SHARK JUMP", Do("touch Controller.AttackButtn"));
        // Space pressed 1.9 seconds after the first jump must not jump again.
        Assert.DoesNotContain("play SHARK JUMP", Do("wait 1.9", "key Space"));
        // After 2.1 seconds the wait is over, so the next touch can fail only because of the
        // pause.
        Do("wait 0.2", "key Escape");
        Assert.DoesNotContain("play SHARK JUMP", Do("touch Controller.AttackButtn"));
        // A second Escape unpauses, and the same touch then jumps.
        Assert.Contains("play SHARK JUMP", Do("key Escape", "touch Controller.AttackButtn"));
    }

    [Fact]
    public void ObjectsScoreOnceBulletsHurtAndGroundDrains()
    {
        Run("Level2", "collide Ball");
        int score = PlayerPrefs.GetInt("LevelScore");
        // The ball adds one of three values, so the test reads the score instead of fixing it.
        Assert.Contains(score, new[] { 10, 20, 30 });
        Do("collide ObjNoScore");
        Assert.Equal(score, PlayerPrefs.GetInt("LevelScore"));
        Do("collide Bullet");
        // One bullet leaves 80 health.
        Assert.Equal(80f, Controller.Health);
        Do("collide Ground", "wait 1");
        Assert.InRange(Controller.Health, 64f, 65.5f);
        Do("collide Water", "wait 1");
        // The same range still holds after a second in water.
        Assert.InRange(Controller.Health, 64f, 65.5f);
    }

    [Fact]
    public void FiveBulletsEndTheLevelInLevelFail()
    {
        Run("Level2", "collide Bullet", "collide Bullet", "collide Bullet", "collide Bullet");
        // Four bullets open no scene, even after 1.5 seconds.
        Assert.Empty(Opened(Do("wait 1.5")));
        Assert.Equal(new[] { "LevelFail" }, Opened(Do("collide Bullet", "wait 1.5")));
    }

    [Fact]
    public void TaskTextShowsForOneSecondAfterTwo()
    {
        PlayerPrefs.SetInt("currentlevel", 2);
        Run("Level2", "wait 1.9");
        // At 1.9 seconds the text is still empty. It shows at 2.1 seconds and is gone by 3.1.
        Assert.Equal(string.Empty, Text("Controller.TaskText"));
        Do("wait 0.2");
        Assert.Equal("TASK : Kill 3 people", Text("Controller.TaskText"));
        Do("wait 1");
        Assert.Equal(string.Empty, Text("Controller.TaskText"));
        Do("wait 1", "key Escape", "tap Controller.AttackButtn");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HelpOkAndClicksDismissHelp()
    {
        PlayerPrefs.SetInt("currentlevel", 1);
        PlayerPrefs.SetInt("Level", 1);
        // Marking help as not shown before Run brings up the help object.
        Controller._helpShown = "NotShown";
        Run("Level1", "wait 0.1", "key Escape", "click helpobj.Ok");
        Assert.False(Get<GameObject>("helpnew.help").activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Run("Level1");
        Assert.True(Get<GameObject>("Controller.HelpObj").activeSelf);
        Do("tap Controller.AttackButtn");
        Assert.False(Get<GameObject>("Controller.HelpObj").activeSelf);
    }

    [Fact]
    public void EscapeTogglesPauseStartedEitherWay()
    {
        Run("Level2", "key Escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Get<GameObject>("pausemenu.ResumeMenuParent").activeSelf);
        Do("key Escape");
        Assert.Equal(1f, Time.timeScale);
        // Pausing from the button and then pressing Escape leaves the time scale at 1 and the
        // pause menu active.
        Do("click pausemenu.OnButtonClick Pause", "key Escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Get<GameObject>("pausemenu.Pausemenu").activeSelf);
    }

    [Fact]
    public void LevelSelectionStaysWithinItsFifteenSlots()
    {
        // Prev on the first slot keeps the index at 1.
        Run("LevelSelectionMain", "wait 0.1", "tap LevelSelection.PrevButton");
        Assert.Equal(1, Get<int>("LevelSelection.CurrentIndex"));
        // Sixteen taps go past the 14 needed to reach slot 15. The index stays at 15 and the Next
        // button is disabled.
        for (int i = 0; i < 16; i++)
        {
            Do("tap LevelSelection.NextButton");
        }
        Assert.Equal(15, Get<int>("LevelSelection.CurrentIndex"));
        Assert.False(Get<GUITexture>("LevelSelection.NextButton").enabled);
    }

    [Fact]
    public void FailRetryMapsLevelsToTheirScenes()
    {
        // Levels 1 to 12 open MyLevel00, 30 opens MyLevel01 and 50 opens MyLevel04, each after
        // LoadingScene.
        foreach (var (level, scene) in new[] { (1, "MyLevel00"), (6, "MyLevel00"), (12, "MyLevel00"), (30, "MyLevel01"), (50, "MyLevel04") })
        {
            PlayerPrefs.SetInt("currentlevel", level);
            Assert.Equal(new[] { "Fail", "LoadingScene", scene }, Opened(Run("Fail", "click failscene.Retry", "wait 1.1")));
        }
        // Levels outside 1 to 50 open nothing beyond Fail.
        foreach (int level in new[] { 0, 51 })
        {
            PlayerPrefs.SetInt("currentlevel", level);
            Assert.Equal(new[] { "Fail" }, Opened(Run("Fail", "click failscene.Retry", "wait 1.1")));
        }
    }

    [Fact]
    public void FailScreenOfAnotherRegionShowsNoPanel()
    {
        PlayerPrefs.SetInt("region", 3);
        Run("Fail");
        Assert.False(Get<GameObject>("failaim.timeour").activeSelf);
        Assert.False(Get<GameObject>("failaim.Human").activeSelf);
    }

    [Fact]
    public void ThePickedLevelIsTheLevelPlayed()
    {
        // With three levels unlocked, two Next taps from slot 1 pick the level whose target is 4.
        PlayerPrefs.SetInt("UnlockedLevels", 3);
        Run("LevelSelectionMain", "wait 0.1", "tap LevelSelection.NextButton", "tap LevelSelection.NextButton", "tap LevelSelection.HiddenSelector", "wait 1.2");
        Assert.Equal(4, GameManager.TargetRef);
        Assert.Equal("0/4", Text("GameManager.CounterText"));
    }

    [Fact]
    public void WinningLevelOneOpensSlotTwo()
    {
        // Winning level one and pressing Next returns to selection. Slot two then loads level2
        // with a target of 3.
        Run("LevelSelectionMain", "wait 0.1", "tap LevelSelection.HiddenSelector", "wait 1.2", "trigger EnemyMale", "trigger EnemyMale", "wait 1.3", "click winscene.Next", "wait 1.2");
        string printed = Do("tap LevelSelection.NextButton", "tap LevelSelection.HiddenSelector", "wait 1.2");
        Assert.Equal(new[] { "Loading", "level2" }, Opened(printed));
        Assert.Equal("0/3", Text("GameManager.CounterText"));
    }
}
