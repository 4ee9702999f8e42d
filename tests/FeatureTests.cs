/*
 * Drives the game end to end through a Play object that takes text commands such as wait, tap,
 * click, press, release, touch and leave, then checks which objects show, what texts, sprites and
 * colours they hold, and what the game prints. Progress and counters are static fields on
 * LevelManager and PlayerManager, so tests set them directly after making the Play and before the
 * commands that open the menus that read them. One test starts the built program twice as a child
 * process over one save folder, which checks that saving and loading work across runs.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each feature of the game, played through the example's scenes and commands.</summary>
public class FeatureTests
{
    [Fact]
    public void TitleTapAfterTheSplashOpensTheMainMenuAndLoadsLevelSelect()
    {
        Play play = new Play();
        // After two seconds the title screen is up and a tap there does not close it; the tap one
        // second later opens the main menu, which already sits in the LevelSelect scene.
        play.Run("wait 2", "tap");
        Assert.True(play.Shows("TitleScreen"));
        play.Run("wait 1", "tap");
        Assert.False(play.Shows("TitleScreen"));
        Assert.True(play.Shows("Start"));
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuOpensHelpOptionsLevelDataStoreAndCredits()
    {
        Play play = new Play();
        // Each panel is closed with its own OK or Back button before the next is opened.
        // Achievements and Leaderboards go through Social, so only the printed output shows that
        // they ran.
        play.Run("wait 3", "tap", "click Help");
        Assert.True(play.Shows("HelpText"));
        Assert.False(play.Shows("Start"));
        play.Run("click OK", "click Options", "click LevelData");
        Assert.True(play.Shows("Deaths"));
        play.Run("click DataOK", "click Back", "click Store");
        Assert.True(play.Shows("SuperPack"));
        Assert.False(play.Shows("Start"));
        play.Run("click ShopBack", "click Options");
        string said = play.Output("click Achievements", "click Leaderboards");
        Assert.Contains("achievements shown", said);
        Assert.Contains("leaderboards shown", said);
        play.Run("click Credits");
        Assert.Equal("EndGameScene", Application.loadedLevelName);
        Assert.True(play.Shows("CreditsText"));
        Assert.False(play.Shows("EndGameMessage"));
    }

    [Fact]
    public void WorldSelectOpensAWorldGoesBackAndStartsThePracticeLevel()
    {
        Play play = new Play();
        play.Run("wait 3", "tap", "click Start");
        // On a fresh start GrassWorld can't be pressed, while DesertWorld opens its level list.
        // Each BackButton click goes up one menu level, from the levels to the worlds and then to
        // the main menu.
        Assert.False(play.CanPress("GrassWorld"));
        play.Run("click DesertWorld");
        Assert.True(play.Shows("Level1-1"));
        Assert.False(play.Shows("DesertWorld"));
        play.Run("click BackButton");
        Assert.True(play.Shows("DesertWorld"));
        Assert.False(play.Shows("Level1-1"));
        play.Run("click BackButton");
        Assert.True(play.Shows("Start"));
        Assert.False(play.Shows("Chapters"));
        play.Run("click Start", "click PracticeWorld", "click Practice", "wait 2");
        Assert.Equal("Practice", play.Text("LevelID"));
        play.Run("click TapToPlay", "wait 0.1");
        Assert.True(play.Shows("Timer"));
    }

    [Fact]
    public void LevelButtonsUnlockAfterTheLevelBeforeAndShowTheBestTrophy()
    {
        Play play = new Play();
        // Bronze and silver without gold should give 1-1 the Silver sprite at full white. Level
        // 1-2 is unlocked by the level before it and shows the blank trophy faded to alpha 0.3,
        // while 1-3 stays locked.
        LevelManager.Desert1Time = 25f;
        LevelManager.Desert1Bronze = LevelManager.Desert1Silver = true;
        play.Run("wait 3", "tap", "click Start", "click DesertWorld");
        Assert.Equal("Silver", play.Sprite("Level1-1"));
        Assert.Equal(Color.white, play.Find("Level1-1").GetComponent<Image>().color);
        Assert.True(play.CanPress("Level1-2"));
        Assert.Equal("BlankTrophy", play.Sprite("Level1-2"));
        Assert.Equal(TrophyImagePatch.FADED, play.Find("Level1-2").GetComponent<Image>().color);
        Assert.False(play.CanPress("Level1-3"));
    }

    [Fact]
    public void StartScreenWithNoLivesOffersTheAdThatRefillsThem()
    {
        Play play = new Play(lives: 0);
        // With no lives, TapToPlay does not start the level. The ad sets the flag that StartScreen
        // turns into lives, so a short wait is needed before the count reads "X 5" and the ad
        // button goes away.
        play.ToLevel("DesertWorld", "Level1-1");
        Assert.Equal("Level 1-1", play.Text("LevelID"));
        play.Run("click TapToPlay");
        Assert.False(play.Shows("InGameUI"));
        play.Run("click ShowAd", "wait 0.1");
        Assert.Equal("X 5", play.Text("LifeCount"));
        Assert.False(play.Shows("ShowAd"));
        play.Run("click TapToPlay", "wait 0.1");
        Assert.True(play.Shows("InGameUI"));
        Assert.True(PlayerManager.PLAYER.activeSelf);
    }

    [Fact]
    public void TouchControlsWalkJumpHoldTheWallAndUseTheSword()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        Player player = play.Player;
        Assert.True(player.GetComponentInChildren<Sword>().swordCollider.enabled);
        // One second of Right from the spawn ends near x 0, and the position does not change once
        // Right is released.
        play.Run("press Right", "wait 1", "release Right");
        float x = player.transform.position.x;
        Assert.InRange(x, -0.5f, 0.5f);
        play.Run("wait 0.5");
        Assert.Equal(x, player.transform.position.x);

        play.Run("press Down", "wait 0.1");
        Assert.True(player.GetComponentInChildren<Sword>().swingDown);
        // Down on the ground swings the sword down. Pressed again while falling after a jump, it
        // gives the downward stab, and after a second of falling the player lands back at y 0.
        play.Run("release Down", "press Jump", "wait 0.1");
        Assert.True(player.transform.position.y > 0f);
        play.Run("wait 0.2", "press Down");
        Assert.True(player.falling);
        Assert.True(player.GetComponent<Animator>().GetBool("DownwardStab"));
        play.Run("release Down", "release Jump", "wait 1");
        Assert.True(player.onGround);
        Assert.Equal(0f, player.transform.position.y);

        // While the player holds the wall, y stays fixed for half a second. Jump has to be
        // released and pressed again to leave the wall, and the player then rises above the held
        // height.
        play.Run("press Jump", "wait 0.3", "touch Wall");
        Assert.True(player.wallHolding);
        float y = player.transform.position.y;
        play.Run("wait 0.5");
        Assert.Equal(y, player.transform.position.y);
        play.Run("release Jump", "press Jump", "wait 0.1");
        Assert.False(player.wallHolding);
        Assert.True(player.transform.position.y > y);
    }

    [Fact]
    public void TimerTakesTheNightColourAndFlashesMinusTenSeconds()
    {
        Play play = new Play();
        LevelManager.Desert4Time = 30f;
        play.Begin("DesertWorld", "Level1-5");
        // After two seconds the timer reads whole seconds in white.
        play.Run("wait 2");
        Text timer = play.Find("Timer").GetComponent<Text>();
        Assert.Equal("Time: 2", timer.text);
        Assert.Equal(Color.white, timer.color);
        Assert.Equal(Color.white, play.Find("Flash").GetComponent<Text>().color);
        // The flag is set directly. The message shows by 0.3 s and is cleared by 0.55 s, and the
        // last 3.5 s wait checks that it does not come back.
        TextFlash.FLASHMESSAGE = true;
        play.Run("wait 0.3");
        Assert.Equal("-10 Seconds", play.Text("Flash"));
        play.Run("wait 0.25");
        Assert.Equal("", play.Text("Flash"));
        play.Run("wait 3.5");
        Assert.Equal("", play.Text("Flash"));
    }

    [Fact]
    public void HelpSignRollingRockAndPlatformDestroyerWork()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        play.Run("touch HelpSign");
        Assert.Equal("Press A To JUMP, Hold A To JUMP HIGHER", play.Text("HelpMessage"));
        play.Run("leave HelpSign");
        Assert.False(play.Shows("HelpPanel"));

        Transform rock = play.Find("Rock").transform;
        float x = rock.position.x;
        // The rock starts moving at once: it is 5 units left after one second and back at its
        // start after five.
        play.Run("wait 1");
        Assert.Equal(x - 5f, rock.position.x);
        play.Run("wait 4");
        Assert.Equal(x, rock.position.x);

        // With two names, touch makes PlatformDestroyer touch the MovingPlatform, and the platform
        // then stops showing.
        play.Run("touch PlatformDestroyer MovingPlatform");
        Assert.False(play.Shows("MovingPlatform"));
    }

    [Fact]
    public void PauseStopsTimeResumesAndQuitsAfterSaving()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        play.Run("wait 1", "click Pause");
        Assert.True(play.Shows("Resume"));
        Assert.False(play.Shows("InGameUI"));
        Transform rock = play.Find("Rock").transform;
        float x = rock.position.x;
        // The rock does not move while the game is paused, so any movement after Resume shows that
        // time runs again.
        play.Run("wait 1");
        Assert.Equal(x, rock.position.x);
        play.Run("click Resume", "wait 0.5");
        Assert.NotEqual(x, rock.position.x);
        Assert.True(play.Shows("Timer"));

        // No only closes the quit screen. Yes asks the application to quit and writes the save
        // file first.
        play.Run("click Pause", "click Quit", "click No");
        Assert.False(play.Shows("QuitScreen"));
        play.Run("click Quit", "click Yes");
        Assert.True(Application.quitRequested);
        Assert.True(File.Exists(play.SaveFile));
    }

    [Fact]
    public void PauseLevelSelectShowsTheWorldSelect()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        play.Run("click Pause", "click LevelSelect");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.True(play.Shows("DesertWorld"));
    }

    [Fact]
    public void TheRockKillsOnceAndTheRetryTapRespawnsAtTheSpawnPoint()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        // Hitting the rock once costs one life, 5 down to 4, and adds one death. It hides the
        // player and shows the retry screen.
        play.Run("press Right", "wait 1", "release Right", "touch Rock", "wait 1");
        Assert.Equal(1, PlayerManager.DEATHCOUNT);
        Assert.Equal(4, PlayerManager.LIFECOUNT);
        Assert.True(play.Shows("RetryScreen"));
        Assert.False(PlayerManager.PLAYER.activeSelf);
        // A tap right after death is ignored. Only a tap after 3.5 s more closes the retry screen
        // and puts the player at the spawn, (-5, 0, 0).
        play.Run("tap");
        Assert.True(play.Shows("RetryScreen"));
        play.Run("wait 3.5", "tap", "wait 0.1");
        Assert.False(play.Shows("RetryScreen"));
        Assert.Equal(new Vector3(-5, 0, 0), PlayerManager.PLAYER.transform.position);
        play.Run("press Right", "wait 1", "release Right", "touch Finish");
        Assert.True(play.Shows("EndLevelScreen"));
    }

    [Fact]
    public void FinishingShowsTimeRecordAndMedalThenNextOpensTheNextLevel()
    {
        Play play = new Play();
        play.Begin("DesertWorld", "Level1-1");
        // The timer is set just before the finish. The saved time may lie up to 0.1 above 12
        // because a frame can pass first, and 12 s earns gold and WARP_SPEED but not LIGHT_SPEED.
        LevelTimer.timer = 12f;
        string said = play.Output("touch Finish");
        Assert.Equal("Level 1-1", play.Text("LevelName"));
        Assert.InRange(LevelManager.Desert1Time, 12f, 12.1f);
        Assert.Equal("Your time is " + LevelManager.Desert1Time, play.Text("CompletionTime"));
        Assert.True(play.Shows("NewRecord"));
        Assert.Equal("Gold", play.Sprite("Trophy"));
        Assert.True(LevelManager.Desert1Gold);
        Assert.Contains("ACHIEVEMENT_ID_WARP_SPEED", said);
        Assert.DoesNotContain("ACHIEVEMENT_ID_LIGHT_SPEED", said);
        Assert.True(File.Exists(play.SaveFile));
        Assert.Contains("leaderboard LEADERBOARD_ID_1 opened", play.Output("click Leaderboard"));

        play.Run("click Next", "wait 2");
        Assert.Equal("Level 1-2", play.Text("LevelID"));
        Assert.False(play.Shows("EndLevelScreen"));
    }

    [Fact]
    public void GoldOnTheFirstNineOpensLevelTenAndAllGoldReportsTheAchievement()
    {
        Play play = new Play();
        // Golds are set through reflection by field name. Nine desert golds unlock the tenth level
        // and DesertSecret2, but not AllDesertGold.
        for (int level = 1; level <= 9; level++) typeof(LevelManager).GetField("Desert" + level + "Gold").SetValue(null, true);
        play.Run("wait 3", "tap", "click Start", "click DesertWorld");
        Assert.True(LevelManager.DesertSecret2);
        Assert.False(LevelManager.AllDesertGold);
        Assert.True(play.CanPress("Level1-10"));

        foreach (string world in new[] { "Desert", "Grass", "Ice" })
        {
            for (int level = 1; level <= 10; level++) typeof(LevelManager).GetField(world + level + "Gold").SetValue(null, true);
        }
        // With all thirty golds set, the test goes back to the main menu, and the next Start
        // checks the golds and reports the all-gold achievement.
        play.Run("click BackButton", "click BackButton");
        string said = play.Output("click Start", "wait 0.1");
        Assert.True(LevelManager.AllDesertGold && LevelManager.AllGrassGold && LevelManager.AllIceGold);
        Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER", said);
    }

    [Fact]
    public void LevelDataShowsSavedTimesAndDeaths()
    {
        Play play = new Play();
        LevelManager.Desert1Time = 12.5f;
        LevelManager.Grass10Time = 70f;
        LevelManager.Ice6Time = 33f;
        PlayerManager.DEATHCOUNT = 3;
        play.Run("wait 3", "tap", "click Options", "click LevelData");
        Assert.Equal("12.5", play.Text("Data1-1"));
        // A level with no saved time shows "0", and whole times print without decimals (70, 33).
        Assert.Equal("0", play.Text("Data1-2"));
        Assert.Equal("70", play.Text("Data2-10"));
        Assert.Equal("33", play.Text("Data3-6"));
        Assert.Equal("3", play.Text("Deaths"));
    }

    static string RunTheProgram(string folder, string commands)
    {
        // The built host assembly is run with dotnet. PERSISTENT_DATA_PATH sends its save to the
        // given folder, so two runs share one save.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Host).Assembly.Location + "\"");
        start.RedirectStandardInput = start.RedirectStandardOutput = true;
        start.Environment["PERSISTENT_DATA_PATH"] = folder;
        using (Process program = Process.Start(start))
        {
            // Commands are joined by semicolons and sent one per line. Closing input ends the
            // command list, and output is read fully before WaitForExit so a full pipe cannot
            // block the child.
            program.StandardInput.Write(commands.Replace(";", "\n"));
            program.StandardInput.Close();
            string output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void ProgressSavedOnQuitIsThereWhenTheProgramStartsAgain()
    {
        // The folder is taken from a Play, so both runs below use the same save location.
        string folder = new Play().SaveFolder;
        RunTheProgram(folder, "wait 3;tap;click Start;click DesertWorld;click Level1-1;wait 2;click ShowAd;wait 2;click TapToPlay;"
            + "touch Rock;wait 4.5;tap;wait 3;touch Finish;click Next;wait 2;click TapToPlay;click Pause;click Quit;click Yes;show");
        string again = RunTheProgram(folder, "wait 3;tap;click Options;click LevelData;show;click DataOK;click Back;click Start;click DesertWorld;show");
        // Only the leading digit of the saved time is checked, because the exact time depends on
        // the frames that ran. The death from the rock and the gold on 1-1 must survive the
        // restart.
        Assert.Contains("Data1-1 \"3", again);
        Assert.Contains("Deaths \"1\"", again);
        Assert.Contains("Level1-1 image=Gold [button]", again);
        Assert.Contains("Level1-2 image=BlankTrophy RGBA(1, 1, 1, 0.3) [button]", again);
        Assert.Contains("Level1-3 image=BlankTrophy RGBA(1, 1, 1, 0.3) [locked]", again);
    }

    [Fact]
    public void TheTitleEachWorldASecretLevelAndTheEndGamePlayTheirOwnTrack()
    {
        Play play = new Play();
        play.Run("wait 3", "tap");
        Assert.Equal("TitleMusic", MusicManager.audioSource.clip.name);
        // On a fresh start GrassWorld can't be pressed, so these values are set before the loop,
        // which opens the Grass and Ice worlds and Level1-9.
        LevelManager.Desert8Time = LevelManager.Grass8Time = 1f;
        LevelManager.DesertSecret1 = true;
        string[][] levels = { new[] { "DesertWorld", "Level1-1", "World1Music" }, new[] { "GrassWorld", "Level2-1", "World2Music" },
            new[] { "IceWorld", "Level3-1", "World3Music" }, new[] { "DesertWorld", "Level1-9", "SecretLevelMusic" } };
        foreach (string[] level in levels)
        {
            play.Run("click Start", "click " + level[0], "click " + level[1], "wait 2");
            Assert.True(MusicManager.audioSource.isPlaying);
            Assert.Equal(level[2], MusicManager.audioSource.clip.name);
            play.Run("click TapToPlay", "click Pause", "click LevelSelect", "click BackButton");
        }
        play.Run("click Options", "click Credits");
        Assert.Equal("EndGameMusic", MusicManager.audioSource.clip.name);
    }
}
