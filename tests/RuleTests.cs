/*
 * Each test starts a fresh Play, writes progress straight into the static fields, drives the game
 * with Host commands, and asserts on the statics and on the visible scene. A nonzero LevelManager
 * time marks a level as finished. LevelTimer.timer is written just before touching Finish, which
 * chooses the time that gets recorded.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the features rest on: medals, records, unlocks, routes, saving and the timer.</summary>
public class RuleTests
{
    /// <summary>
    /// Traced by the cases: 35 s earns all three medals, 45 s earns silver and bronze, and 60 s
    /// earns bronze only. The Trophy sprite shows the best medal earned.
    /// </summary>
    [Theory]
    [InlineData(35f, true, true)]
    [InlineData(45f, false, true)]
    [InlineData(60f, false, false)]
    public void MedalsNestBronzeSilverAndGoldOnLevelSix(float time, bool gold, bool silver)
    {
        Play play = new Play();
        LevelManager.Desert5Time = 1f;
        play.Begin("DesertWorld", "Level1-6");
        LevelTimer.timer = time;
        play.Run("touch Finish");
        Assert.True(LevelManager.Desert6Bronze);
        Assert.Equal(silver, LevelManager.Desert6Silver);
        Assert.Equal(gold, LevelManager.Desert6Gold);
        Assert.Equal(gold ? "Gold" : silver ? "Silver" : "Bronze", play.Sprite("Trophy"));
    }

    [Fact]
    public void TheBestTimeIsKeptAndNewRecordShowsOnlyForABetterTime()
    {
        Play play = new Play();
        LevelManager.Desert1Time = 20f;
        play.Begin("DesertWorld", "Level1-1");
        LevelTimer.timer = 25f;
        play.Run("touch Finish");
        Assert.False(play.Shows("NewRecord"));
        Assert.Equal(20f, LevelManager.Desert1Time);

        // 15 beats the stored 20, so this finish replaces the record; the range leaves a small
        // margin above 15.
        play.Run("click RetryLevel", "wait 2", "click TapToPlay");
        LevelTimer.timer = 15f;
        play.Run("touch Finish");
        Assert.True(play.Shows("NewRecord"));
        Assert.InRange(LevelManager.Desert1Time, 15f, 15.1f);
    }

    [Fact]
    public void WorldsFirstLevelsSecretLevelsTheDemoAndTheGrassChapterUnlockByTheirRules()
    {
        Play play = new Play();
        LevelManager.Desert7Time = LevelManager.Grass5Time = 1f;
        LevelManager.DesertSecret1 = true;
        play.Run("wait 3", "tap", "click Start");
        // Desert8Time is still 0, so the grass world stays locked even though Grass5Time is set.
        Assert.False(play.CanPress("GrassWorld"));
        play.Run("click DesertWorld");
        Assert.True(play.CanPress("Level1-8"));
        // Level 1-9 opens through DesertSecret1 alone, while 1-10 stays closed with no 1-9 time.
        Assert.True(play.CanPress("Level1-9"));
        Assert.False(play.CanPress("Level1-10"));
        play.Run("click BackButton", "click IceWorld");
        Assert.False(play.CanPress("Level3-1"));
        GameManager.Instance.Demo = true;
        // The world is reopened after Demo is set, and then only level 3-1 opens.
        play.Run("click BackButton", "click IceWorld");
        Assert.True(play.CanPress("Level3-1"));
        Assert.False(play.CanPress("Level3-2"));

        LevelManager.Desert8Time = 1f;
        play.Run("click BackButton", "click GrassWorld");
        Assert.True(play.CanPress("Level2-1"));
        // Grass5Time does not open 2-2: it stays locked while 2-1 has no time.
        Assert.False(play.CanPress("Level2-2"));
    }

    [Fact]
    public void LevelEightTakesTheSecretExitsRouteAndItsWorldsFlag()
    {
        Play play = new Play();
        LevelManager.Desert8Time = LevelManager.Grass7Time = 1f;
        play.Begin("GrassWorld", "Level2-8");
        // SecretExit sets only the flag of this level's own world and goes straight to level 2-9
        // without the world select screen.
        play.Run("touch SecretExit", "click Next", "wait 2");
        Assert.True(LevelManager.GrassSecret1);
        Assert.False(LevelManager.DesertSecret1);
        Assert.Equal("Level 2-9", play.Text("LevelID"));
        Assert.False(GameManager.Instance.endLevelScreen.GetComponent<EndLevelScreen>().selectWorldScreen.activeSelf);

        // Level 9 goes back to the world select while level 10 is not unlocked.
        play.Run("click TapToPlay", "touch Finish", "click Next", "wait 0.1");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.True(play.Shows("GrassWorld"));

        // With the secret found, the normal finish of level 8 also leads to level 9.
        play.Run("click GrassWorld", "click Level2-8", "wait 2", "click TapToPlay", "touch Finish", "click Next", "wait 2");
        Assert.Equal("Level 2-9", play.Text("LevelID"));
    }

    [Fact]
    public void TheLastWorldsLevelEightEndsTheGame()
    {
        Play play = new Play();
        LevelManager.Desert8Time = LevelManager.Grass8Time = LevelManager.Ice7Time = 1f;
        play.Begin("IceWorld", "Level3-8");
        // Level 3-8 of the ice world is followed by EndGameScene, not by another level or the
        // level select.
        play.Run("touch Finish", "click Next", "wait 0.1");
        Assert.Equal("EndGameScene", Application.loadedLevelName);
        Assert.True(play.Shows("EndGameMessage"));
        Assert.True(play.Shows("CreditsText"));
        Assert.False(play.Shows("EndLevelScreen"));
    }

    [Fact]
    public void SaveLoadRoundTripsATimeAMedalASecretAndTheDeathCount()
    {
        Play play = new Play();
        LevelManager.Ice4Time = 41.5f;
        LevelManager.Grass3Silver = true;
        LevelManager.IceSecret2 = true;
        PlayerManager.DEATHCOUNT = 7;
        SaveLoad.Save();
        Assert.True(SaveLoad.FinishedSaving);

        LevelManager.Ice4Time = 0f;
        LevelManager.Grass3Silver = LevelManager.IceSecret2 = false;
        PlayerManager.DEATHCOUNT = 0;
        SaveLoad.Load();
        // 41.5 is exactly representable as a float, so exact equality holds after the round trip.
        Assert.Equal(41.5f, LevelManager.Ice4Time);
        Assert.True(LevelManager.Grass3Silver);
        Assert.True(LevelManager.IceSecret2);
        Assert.Equal(7, PlayerManager.DEATHCOUNT);
    }

    [Fact]
    public void TheTimerKeepsItsTimeThroughPauseAndRestartsOnRetry()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        play.Run("wait 2", "click Pause", "wait 3", "click Resume");
        // The 3 seconds spent paused are not counted: about 2 s of play leaves the timer between 2
        // and 2.3.
        Assert.InRange(LevelTimer.timer, 2f, 2.3f);
        Assert.Equal(Color.black, play.Find("Timer").GetComponent<UnityEngine.UI.Text>().color);

        play.Run("click Pause", "click Retry", "wait 2", "click TapToPlay", "wait 0.5");
        // Retry starts the timer again from 0, so 0.5 s of play after TapToPlay lands between 0.4
        // and 0.7.
        Assert.InRange(LevelTimer.timer, 0.4f, 0.7f);
    }
}
