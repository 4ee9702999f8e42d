/*
 * Shows the results panel when a level ends and records how the run went. Each time the panel is
 * enabled, OnEnable freezes LevelTimer, rounds the time to hundredths, and reports the speed
 * achievements. It then updates the best time held in LevelManager (SaveTime), posts the score and
 * sets medal flags (AwardMedal), picks the trophy sprite from those flags (ShowTrophy), and
 * persists everything with SaveLoad.Save. The level is identified by the static LevelEnded code,
 * and SaveTime and AwardMedal both map that code to the same LevelManager slot. The buttons then
 * retry the level, go to the next or secret level chosen from SceneNameTest and the LevelManager
 * secret flags, or open the leaderboard that the last successful score report stored.
 */
using UnityEngine;
using UnityEngine.UI;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;

/// <summary>
/// A component on the end-of-level panel; its work starts from OnEnable, so every activation of the
/// panel re-runs the whole scoring sequence against whatever LevelTimer and LevelEnded hold at that
/// moment.
/// </summary>
public class EndLevelScreen : MonoBehaviour {

    /// <summary>
    /// Level code written elsewhere: the integer part is the world (1, 2 or 3) and the first
    /// decimal is the level, so 2.3 means world 2, level 3; the tenth level of a world is coded as
    /// X.01 because 1.10f is the same float as 1.1f.
    /// </summary>
    public static float LevelEnded;
    /// <summary>
    /// Read by NextLevel to choose the secret route instead of the normal next level; it is cleared
    /// only after that route loads its scene.
    /// </summary>
    public static bool SecretFinish;


    public GameObject blankTrophyObject;
    public GameObject selectWorldScreen;
    public GameObject inGameUI;
    public GameObject loadscene;
    public GameObject endLevelScreen;
    public GameObject newRecordText;
    public Text completionTimeDisplay;
    public Text levelName;
    /// <summary>
    /// Holds the scene name CheckNextLevel last chose; it is overwritten on each call, so an
    /// Inspector value only lasts until the first non-secret NextLevel.
    /// </summary>
    public string nextLevel;
    /// <summary>
    /// One leaderboard per level, 30 in all: 1–10 are world 1 (codes 1.1 to 1.9, then 1.01), 11–20
    /// world 2 and 21–30 world 3, in the same order AwardMedal checks them.
    /// </summary>
    string leaderboard1 = "LEADERBOARD_ID_1";
    string leaderboard2 = "LEADERBOARD_ID_2";
    string leaderboard3 = "LEADERBOARD_ID_3";
    string leaderboard4 = "LEADERBOARD_ID_4";
    string leaderboard5 = "LEADERBOARD_ID_5";
    string leaderboard6 = "LEADERBOARD_ID_6";
    string leaderboard7 = "LEADERBOARD_ID_7";
    string leaderboard8 = "LEADERBOARD_ID_8";
    string leaderboard9 = "LEADERBOARD_ID_9";
    string leaderboard10 = "LEADERBOARD_ID_10";
    string leaderboard11 = "LEADERBOARD_ID_11";
    string leaderboard12 = "LEADERBOARD_ID_12";
    string leaderboard13 = "LEADERBOARD_ID_13";
    string leaderboard14 = "LEADERBOARD_ID_14";
    string leaderboard15 = "LEADERBOARD_ID_15";
    string leaderboard16 = "LEADERBOARD_ID_16";
    string leaderboard17 = "LEADERBOARD_ID_17";
    string leaderboard18 = "LEADERBOARD_ID_18";
    string leaderboard19 = "LEADERBOARD_ID_19";
    string leaderboard20 = "LEADERBOARD_ID_20";
    string leaderboard21 = "LEADERBOARD_ID_21";
    string leaderboard22 = "LEADERBOARD_ID_22";
    string leaderboard23 = "LEADERBOARD_ID_23";
    string leaderboard24 = "LEADERBOARD_ID_24";
    string leaderboard25 = "LEADERBOARD_ID_25";
    string leaderboard26 = "LEADERBOARD_ID_26";
    string leaderboard27 = "LEADERBOARD_ID_27";
    string leaderboard28 = "LEADERBOARD_ID_28";
    string leaderboard29 = "LEADERBOARD_ID_29";
    string leaderboard30 = "LEADERBOARD_ID_30";
    /// <summary>
    /// Achievement ids: the two speed ones are reported from OnEnable by time alone, the three
    /// secret ones from NextLevel when a world's secret exit is taken.
    /// </summary>
    string WarpSpeed = "ACHIEVEMENT_ID_WARP_SPEED";
    string LightSpeed = "ACHIEVEMENT_ID_LIGHT_SPEED";
    string DesertSec = "ACHIEVEMENT_ID_DESERT_SECRET";
    string GrassSec = "ACHIEVEMENT_ID_GRASS_SECRET";
    string IceSec = "ACHIEVEMENT_ID_ICE_SECRET";

    /// <summary>
    /// Set only inside a ReportScore success callback, so it stays null until a report succeeds and
    /// afterwards names the board of the most recent successfully reported level.
    /// </summary>
    string currentleaderboard;


    /// <summary>
    /// Time of this run in seconds, rounded to two decimals; SaveTime, AwardMedal and the
    /// achievement checks all read this value, not LevelTimer directly.
    /// </summary>
    float completionTime;
    public Image trophyHolder;

    /// <summary>
    /// Indexed 0, 1, 2 for bronze, silver and gold by ShowTrophy, so it needs at least three
    /// sprites.
    /// </summary>
    public Sprite[] trophies;
    /// <summary>
    /// Per-run medal results for ShowTrophy; unlike the LevelManager medal flags they are reset on
    /// every OnEnable, so they describe only the current run.
    /// </summary>
    public bool bronze = false;
    public bool silver = false;
    public bool gold = false;


    /// <summary>
    /// Unity calls this on each activation, and the steps are order-dependent: completionTime must
    /// be set before SaveTime and AwardMedal read it, newRecordText must be hidden before SaveTime
    /// may show it, ShowTrophy must follow AwardMedal, and SaveLoad.Save comes last so it writes
    /// the updated records and medals.
    /// </summary>
    void OnEnable()
    {
        //Activate ad
        if (AdManager.Instance != null)
        {
            // Skipped when no AdManager instance exists, so the panel still works in a scene
            // without one.
            AdManager.Instance.ToggleAd(true);
        }

        // The panel object is reused between runs, so medals earned in an earlier run would
        // otherwise carry into this run's trophy.
        gold = silver = bronze = false;
        //stop the timer and make sure it gets a value
        LevelTimer.stopTimer = true;
        // Rounds to hundredths: a timer of 12.3456 becomes 1234.56, rounds to 1235, and is shown
        // and stored as 12.35.
        completionTime = Mathf.Round(LevelTimer.timer * 100) / 100;
        //deactivate the first person UI
        inGameUI.SetActive(false);
        //tell the player their time in seconds
        completionTimeDisplay.text = "Your time is " + completionTime;
        //turn off the levelfinished screen
        GameManager.Instance.levelFinished = false;
        // Hidden here and shown again only by SaveTime when this run beats or fills the stored
        // best time.
        newRecordText.SetActive(false);
        //tell the player what level they just finished
        levelName.text = SceneNameTest.instance.SceneName;

        // The two thresholds are independent checks, so a 9-second run reports both achievements
        // while a 12-second run reports only the first; each report sets progress to 100 and
        // ignores the result.
        if (completionTime < 15)
        {
                        Social.ReportProgress(WarpSpeed, 100.0f, (bool success) =>
                        {
                        });
            
        }

        // Strictly below 10: a run rounded to exactly 10.00 does not qualify.
        if (completionTime < 10)
        {
            
                        Social.ReportProgress(LightSpeed, 100.0f, (bool success) =>
                        {
                        });
            
        }

        //run the functions to save the time
        SaveTime(LevelEnded);
        // LevelEnded is passed as the level key; a code that matches none of the listed values
        // changes no record and awards no medal, leaving ShowTrophy to draw the black placeholder.
        AwardMedal(LevelEnded);
        // Uses the gold, silver and bronze flags AwardMedal just set, so it must run after it.
        ShowTrophy();

        // Persists the best times and medal flags written to LevelManager by the two calls above.
        SaveLoad.Save();
    }

    public void retryButton()
    {
        // Reloads the current scene by its build index, restarting the same level from scratch.
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Button handler for moving on; both branches save first and navigate only if
    /// SaveLoad.FinishedSaving reads true right after the Save call, otherwise the press leaves the
    /// scene as it is and the flag untouched.
    /// </summary>
    public void NextLevel()
    {
        print("SecretFinish " + SecretFinish);
        
        // The secret route skips CheckNextLevel and always loads SceneNameTest's alternate level
        // directly.
        if(SecretFinish)
        {
           
            // Keeps only the world number and adds 0.9, so any level of a world maps to that
            // world's secret key: LevelEnded 1.4 gives 1 + 0.9 and takes the desert branch, 3.01
            // gives 3 + 0.9 and takes the ice branch.
            float secretLevel = Mathf.FloorToInt(LevelEnded) + 0.9f;
            // The LevelManager secret flag is set before SaveLoad.Save below so the unlock is
            // written in the same save; CheckNextLevel later reads these flags to offer the
            // alternate level.
            if(secretLevel == 1.9f) { LevelManager.DesertSecret1 = true;
                Social.ReportProgress(DesertSec, 100.0f, (bool success) =>
                {
                });
            }
            if(secretLevel == 2.9f) { LevelManager.GrassSecret1 = true;
                Social.ReportProgress(GrassSec, 100.0f, (bool success) =>
                {
                });
            }
            if(secretLevel == 3.9f) { LevelManager.IceSecret1 = true;
               
                Social.ReportProgress(IceSec, 100.0f, (bool success) =>
                {
                });
            }

            // Saves the newly set secret flag before leaving the scene.
            SaveLoad.Save();
            if (SaveLoad.FinishedSaving)
            {
                // Cleared so the next save must set it again before another navigation can happen.
                SaveLoad.FinishedSaving = false;
                Application.LoadLevel(SceneNameTest.instance.AlternateNextLevel);
                Debug.Log(SceneNameTest.instance.AlternateNextLevel);
                selectWorldScreen.SetActive(false);
                // Reset only after a successful save, so a failed check keeps the secret route
                // active for the next press.
                SecretFinish = false;
            }

            
            
        }
        else
        {
            // Same save gate as the secret branch, but the destination comes from CheckNextLevel.
            SaveLoad.Save();
            if (SaveLoad.FinishedSaving)
            {
                SaveLoad.FinishedSaving = false;
                // CheckNextLevel also writes the nextLevel field itself; the assignment here sets
                // it to the same value.
                nextLevel = CheckNextLevel();
                // A LevelSelect result is not the end-game case, so it also reaches the final else
                // below and is loaded as a scene after the world screen is activated.
                if (nextLevel == "LevelSelect")
                {
                    //go to level screen
                    selectWorldScreen.SetActive(true);
                }
                // The end-game panels are reached through GameManager.Instance. The end-game scene
                // is loaded here, so it is not loaded again below.
                if (nextLevel == "EndGameScene")
                {
                    Application.LoadLevel(nextLevel);
                    //go to "the end" screen
                    GameManager.Instance.EndGameScreen.SetActive(true);
                    GameManager.Instance.EndGameMessagePanel.SetActive(true);
                    GameManager.Instance.creditsScreen.SetActive(true);
                }
                //load level
                else
                {
                    // Any other scene name, including an alternate level chosen by CheckNextLevel,
                    // is loaded directly.
                    Application.LoadLevel(nextLevel);
                }
            }
        }
    }

    /// <summary>
    /// Chooses between SceneNameTest's NextLevel and AlternateNextLevel; only six alternate names
    /// are gated, each by its own LevelManager secret flag, and every other case returns NextLevel.
    /// For example, with AlternateNextLevel "Level2-9" and GrassSecret1 true the result is
    /// "Level2-9", and with GrassSecret1 false it is SceneNameTest's NextLevel.
    /// </summary>
    public string CheckNextLevel()
    {
        // The match is an exact, case-sensitive string comparison against the scene name stored on
        // SceneNameTest.
        if (SceneNameTest.instance.AlternateNextLevel == "Level1-9")
        {
            if (LevelManager.DesertSecret1)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        // Each branch returns early, so at most one of these checks decides the result.
        if (SceneNameTest.instance.AlternateNextLevel == "Level1-10")
        {
            if (LevelManager.DesertSecret2)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        if (SceneNameTest.instance.AlternateNextLevel == "Level2-9")
        {
            if (LevelManager.GrassSecret1)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        if (SceneNameTest.instance.AlternateNextLevel == "Level2-10")
        {
            if (LevelManager.GrassSecret2)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        if (SceneNameTest.instance.AlternateNextLevel == "Level3-9")
        {
            if (LevelManager.IceSecret1)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        if (SceneNameTest.instance.AlternateNextLevel == "Level3-10")
        {
            if (LevelManager.IceSecret2)
            {
                nextLevel = SceneNameTest.instance.AlternateNextLevel;
            }
            else
            {
                nextLevel = SceneNameTest.instance.NextLevel;
            }

            return nextLevel;
        }

        else
        {
            // Reached only when AlternateNextLevel matches none of the six names, since every
            // earlier branch returns; the else binds just to the Level3-10 check.
            nextLevel = SceneNameTest.instance.NextLevel;
        }


        //this will find the correct next level and set that string to it
        return nextLevel;
    }

    /// <summary>
    /// Keeps the lowest time per level in LevelManager. A stored 0 means no time recorded yet, so
    /// the first finish always becomes the record; after that only a strictly smaller time replaces
    /// it, and an equal time is not shown as a new record.
    /// </summary>
    public void SaveTime(float levelNum)
    {


        // Exact float comparison against literals; LevelEnded has to hold the same float constant
        // for a branch to fire, and no branch ever matches more than one code.
        if (levelNum == 1.1f)
        {
            // Example: stored 14.20, this run 13.85, so 13.85 is stored and the new-record text
            // shows; a run of 14.20 would leave it unchanged.
            if (completionTime < LevelManager.Desert1Time || LevelManager.Desert1Time == 0)
            {
                LevelManager.Desert1Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 1.2f)
        {
            if (completionTime < LevelManager.Desert2Time || LevelManager.Desert2Time == 0)
            {
                LevelManager.Desert2Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 1.3f)
        {
            if (completionTime < LevelManager.Desert3Time || LevelManager.Desert3Time == 0)
            {
                LevelManager.Desert3Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 1.4f)
        {
            if (completionTime < LevelManager.Desert4Time || LevelManager.Desert4Time == 0)
            {
                LevelManager.Desert4Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 1.5f)
        {
            if (completionTime < LevelManager.Desert5Time || LevelManager.Desert5Time == 0)
            {
                LevelManager.Desert5Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 1.6f)
        {
            if (completionTime < LevelManager.Desert6Time || LevelManager.Desert6Time == 0)
            {
                LevelManager.Desert6Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 1.7f)
        {
            if (completionTime < LevelManager.Desert7Time || LevelManager.Desert7Time == 0)
            {
                LevelManager.Desert7Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 1.8f)
        {
            if (completionTime < LevelManager.Desert8Time || LevelManager.Desert8Time == 0)
            {
                LevelManager.Desert8Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 1.9f)
        {
            if (completionTime < LevelManager.Desert9Time || LevelManager.Desert9Time == 0)
            {
                LevelManager.Desert9Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        // Tenth desert level, coded 1.01 rather than 1.10, which the compiler would read as the
        // same value as 1.1.
        if (levelNum == 1.01f)
        {
            if (completionTime < LevelManager.Desert10Time || LevelManager.Desert10Time == 0)
            {
                LevelManager.Desert10Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        // World 2 repeats the world 1 pattern with the Grass fields, levels 2.1 to 2.9 then 2.01.
        if (levelNum == 2.1f)
        {
            if (completionTime < LevelManager.Grass1Time || LevelManager.Grass1Time == 0)
            {
                LevelManager.Grass1Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 2.2f)
        {
            if (completionTime < LevelManager.Grass2Time || LevelManager.Grass2Time == 0)
            {
                LevelManager.Grass2Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 2.3f)
        {
            if (completionTime < LevelManager.Grass3Time || LevelManager.Grass3Time == 0)
            {
                LevelManager.Grass3Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.4f)
        {
            if (completionTime < LevelManager.Grass4Time || LevelManager.Grass4Time == 0)
            {
                LevelManager.Grass4Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.5f)
        {
            if (completionTime < LevelManager.Grass5Time || LevelManager.Grass5Time == 0)
            {
                LevelManager.Grass5Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.6f)
        {
            if (completionTime < LevelManager.Grass6Time || LevelManager.Grass6Time == 0)
            {
                LevelManager.Grass6Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.7f)
        {
            if (completionTime < LevelManager.Grass7Time || LevelManager.Grass7Time == 0)
            {
                LevelManager.Grass7Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.8f)
        {
            if (completionTime < LevelManager.Grass8Time || LevelManager.Grass8Time == 0)
            {
                LevelManager.Grass8Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 2.9f)
        {
            if (completionTime < LevelManager.Grass9Time || LevelManager.Grass9Time == 0)
            {
                LevelManager.Grass9Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 2.01f)
        {
            if (completionTime < LevelManager.Grass10Time || LevelManager.Grass10Time == 0)
            {
                LevelManager.Grass10Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        // World 3 repeats it with the Ice fields, levels 3.1 to 3.9 then 3.01.
        if (levelNum == 3.1f)
        {
            if (completionTime < LevelManager.Ice1Time || LevelManager.Ice1Time == 0)
            {
                LevelManager.Ice1Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 3.2f)
        {
            if (completionTime < LevelManager.Ice2Time || LevelManager.Ice2Time == 0)
            {
                LevelManager.Ice2Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 3.3f)
        {
            if (completionTime < LevelManager.Ice3Time || LevelManager.Ice3Time == 0)
            {
                LevelManager.Ice3Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 3.4f)
        {
            if (completionTime < LevelManager.Ice4Time || LevelManager.Ice4Time == 0)
            {
                LevelManager.Ice4Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 3.5f)
        {
            if (completionTime < LevelManager.Ice5Time || LevelManager.Ice5Time == 0)
            {
                LevelManager.Ice5Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 3.6f)
        {
            if (completionTime < LevelManager.Ice6Time || LevelManager.Ice6Time == 0)
            {
                LevelManager.Ice6Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 3.7f)
        {
            if (completionTime < LevelManager.Ice7Time || LevelManager.Ice7Time == 0)
            {
                LevelManager.Ice7Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 3.8f)
        {
            if (completionTime < LevelManager.Ice8Time || LevelManager.Ice8Time == 0)
            {
                LevelManager.Ice8Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

        if (levelNum == 3.9f)
        {
            if (completionTime < LevelManager.Ice9Time || LevelManager.Ice9Time == 0)
            {
                LevelManager.Ice9Time = completionTime;
                newRecordText.SetActive(true);
            }
        }
        if (levelNum == 3.01f)
        {
            if (completionTime < LevelManager.Ice10Time || LevelManager.Ice10Time == 0)
            {
                LevelManager.Ice10Time = completionTime;
                newRecordText.SetActive(true);
            }
        }

    }



    /// <summary>
    /// For the level given by levelNum, posts the score to that level's leaderboard and awards
    /// medals against LevelManager's thresholds. Medals are nested: silver is checked only after
    /// bronze passes and gold only after silver, each by less-or-equal. With bronze 30, silver 20
    /// and gold 15, a run of 18.00 earns bronze and silver but not gold. LevelManager medal flags
    /// are only ever set to true here, so a slower later run never takes away a medal already
    /// earned.
    /// </summary>
    public void AwardMedal(float levelNum)
    {
        
        // Score in hundredths of a second as a whole number: 12.35 s reports about 1235; the cast
        // drops any fraction left by float multiplication rather than rounding it.
        long lcompletionTime = (long)(completionTime * 100);

        // Each level code pairs with one leaderboard id and one set of LevelManager threshold and
        // medal fields; the 1.01 branch below uses leaderboard10 and the Desert10 fields.
        if (levelNum == 1.1f)
        {
            // The report runs asynchronously and its callback may fire after the medal code below
            // has run; only this callback updates currentleaderboard.
            Social.ReportScore(lcompletionTime, leaderboard1, (bool success) =>
                {

                    // On failure currentleaderboard keeps its earlier value, which may belong to
                    // another level or still be null.
                    if (success)
                    {
                        currentleaderboard = leaderboard1;
                    }
                });
            // Threshold comparisons use the rounded completionTime, so a time rounded down to
            // exactly the threshold still earns the medal.
            if (completionTime <= LevelManager.Desert1BronzeTime)
            {
                LevelManager.Desert1Bronze = true;
                bronze = true;
                // Nested inside bronze, so silver is never awarded on its own even if the silver
                // threshold were looser than bronze.
                if (completionTime <= LevelManager.Desert1SilverTime)
                {
                    LevelManager.Desert1Silver = true;
                    silver = true;
                    // Gold is reached only when both bronze and silver thresholds were also met on
                    // this run.
                    if (completionTime <= LevelManager.Desert1GoldTime)
                    {
                        LevelManager.Desert1Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 1.2f)
        {
            Social.ReportScore(lcompletionTime, leaderboard2, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard2;
                }
            });
            if (completionTime <= LevelManager.Desert2BronzeTime)
            {
                LevelManager.Desert2Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert2SilverTime)
                {
                    LevelManager.Desert2Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert2GoldTime)
                    {
                        LevelManager.Desert2Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 1.3f)
        {
            Social.ReportScore(lcompletionTime, leaderboard3, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard3;
                }
            });
                if (completionTime <= LevelManager.Desert3BronzeTime)
                {
                    LevelManager.Desert3Bronze = true;
                    bronze = true;
                    if (completionTime <= LevelManager.Desert3SilverTime)
                    {
                        LevelManager.Desert3Silver = true;
                        silver = true;
                        if (completionTime <= LevelManager.Desert3GoldTime)
                        {
                            LevelManager.Desert3Gold = true;
                            gold = true;
                        }
                    }
                }
            }

        if (levelNum == 1.4f)
        {
            Social.ReportScore(lcompletionTime, leaderboard4, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard4;
                }
            });
            if (completionTime <= LevelManager.Desert4BronzeTime)
            {
                LevelManager.Desert4Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert4SilverTime)
                {
                    LevelManager.Desert4Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert4GoldTime)
                    {
                        LevelManager.Desert4Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 1.5f)
        {
            Social.ReportScore(lcompletionTime, leaderboard5, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard5;
                }
            });
            if (completionTime <= LevelManager.Desert5BronzeTime)
            {
                LevelManager.Desert5Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert5SilverTime)
                {
                    LevelManager.Desert5Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert5GoldTime)
                    {
                        LevelManager.Desert5Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 1.6f)
        {
            Social.ReportScore(lcompletionTime, leaderboard6, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard6;
                }
            });
            if (completionTime <= LevelManager.Desert6BronzeTime)
            {
                LevelManager.Desert6Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert6SilverTime)
                {
                    LevelManager.Desert6Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert6GoldTime)
                    {
                        LevelManager.Desert6Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 1.7f)
        {
            Social.ReportScore(lcompletionTime, leaderboard7, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard7;
                }
            });
            if (completionTime <= LevelManager.Desert7BronzeTime)
            {
                LevelManager.Desert7Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert7SilverTime)
                {
                    LevelManager.Desert7Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert7GoldTime)
                    {
                        LevelManager.Desert7Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 1.8f)
        {
            Social.ReportScore(lcompletionTime, leaderboard8, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard8;
                }
            });
            if (completionTime <= LevelManager.Desert8BronzeTime)
            {
                LevelManager.Desert8Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert8SilverTime)
                {
                    LevelManager.Desert8Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert8GoldTime)
                    {
                        LevelManager.Desert8Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 1.9f)
        {
            Social.ReportScore(lcompletionTime, leaderboard9, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard9;
                }
            });
            if (completionTime <= LevelManager.Desert9BronzeTime)
            {
                LevelManager.Desert9Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert9SilverTime)
                {
                    LevelManager.Desert9Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert9GoldTime)
                    {
                        LevelManager.Desert9Gold = true;
                        gold = true;
                    }
                }
            }
        }
        // Tenth desert level, coded 1.01; worlds 2 and 3 follow with leaderboards 11–20 and 21–30
        // in the same pattern.
        if (levelNum == 1.01f)
        {
            Social.ReportScore(lcompletionTime, leaderboard10, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard10;
                }
            });
            if (completionTime <= LevelManager.Desert10BronzeTime)
            {
                LevelManager.Desert10Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Desert10SilverTime)
                {
                    LevelManager.Desert10Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Desert10GoldTime)
                    {
                        LevelManager.Desert10Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 2.1f)
        {
            Social.ReportScore(lcompletionTime, leaderboard11, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard11;
                }
            });
            if (completionTime <= LevelManager.Grass1BronzeTime)
            {
                LevelManager.Grass1Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass1SilverTime)
                {
                    LevelManager.Grass1Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass1GoldTime)
                    {
                        LevelManager.Grass1Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 2.2f)
        {
            Social.ReportScore(lcompletionTime, leaderboard12, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard12;
                }
            });
            if (completionTime <= LevelManager.Grass2BronzeTime)
            {
                LevelManager.Grass2Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass2SilverTime)
                {
                    LevelManager.Grass2Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass2GoldTime)
                    {
                        LevelManager.Grass2Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 2.3f)
        {
            Social.ReportScore(lcompletionTime, leaderboard13, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard13;
                }
            });
            if (completionTime <= LevelManager.Grass3BronzeTime)
            {
                LevelManager.Grass3Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass3SilverTime)
                {
                    LevelManager.Grass3Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass3GoldTime)
                    {
                        LevelManager.Grass3Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 2.4f)
        {
            Social.ReportScore(lcompletionTime, leaderboard14, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard14;
                }
            });
            if (completionTime <= LevelManager.Grass4BronzeTime)
            {
                LevelManager.Grass4Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass4SilverTime)
                {
                    LevelManager.Grass4Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass4GoldTime)
                    {
                        LevelManager.Grass4Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 2.5f)
        {
            Social.ReportScore(lcompletionTime, leaderboard15, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard15;
                }
            });
            if (completionTime <= LevelManager.Grass5BronzeTime)
            {
                LevelManager.Grass5Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass5SilverTime)
                {
                    LevelManager.Grass5Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass5GoldTime)
                    {
                        LevelManager.Grass5Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 2.6f)
        {
            Social.ReportScore(lcompletionTime, leaderboard16, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard16;
                }
            });
            if (completionTime <= LevelManager.Grass6BronzeTime)
            {
                LevelManager.Grass6Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass6SilverTime)
                {
                    LevelManager.Grass6Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass6GoldTime)
                    {
                        LevelManager.Grass6Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 2.7f)
        {
            Social.ReportScore(lcompletionTime, leaderboard17, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard17;
                }
            });
            if (completionTime <= LevelManager.Grass7BronzeTime)
            {
                LevelManager.Grass7Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass7SilverTime)
                {
                    LevelManager.Grass7Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass7GoldTime)
                    {
                        LevelManager.Grass7Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 2.8f)
        {
            Social.ReportScore(lcompletionTime, leaderboard18, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard18;
                }
            });
            if (completionTime <= LevelManager.Grass8BronzeTime)
            {
                LevelManager.Grass8Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass8SilverTime)
                {
                    LevelManager.Grass8Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass8GoldTime)
                    {
                        LevelManager.Grass8Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 2.9f)
        {
            Social.ReportScore(lcompletionTime, leaderboard19, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard19;
                }
            });
            if (completionTime <= LevelManager.Grass9BronzeTime)
            {
                LevelManager.Grass9Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass9SilverTime)
                {
                    LevelManager.Grass9Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass9GoldTime)
                    {
                        LevelManager.Grass9Gold = true;
                        gold = true;
                    }

                }
            }
        }
        if (levelNum == 2.01f)
        {
            Social.ReportScore(lcompletionTime, leaderboard20, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard20;
                }
            });
            if (completionTime <= LevelManager.Grass10BronzeTime)
            {
                LevelManager.Grass10Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Grass10SilverTime)
                {
                    LevelManager.Grass10Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Grass10GoldTime)
                    {
                        LevelManager.Grass10Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 3.1f)
        {
            Social.ReportScore(lcompletionTime, leaderboard21, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard21;
                }
            });
            if (completionTime <= LevelManager.Ice1BronzeTime)
            {
                LevelManager.Ice1Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice1SilverTime)
                {
                    LevelManager.Ice1Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice1GoldTime)
                    {
                        LevelManager.Ice1Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 3.2f)
        {
            Social.ReportScore(lcompletionTime, leaderboard22, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard22;
                }
            });
            if (completionTime <= LevelManager.Ice2BronzeTime)
            {
                LevelManager.Ice2Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice2SilverTime)
                {
                    LevelManager.Ice2Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice2GoldTime)
                    {
                        LevelManager.Ice2Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 3.3f)
        {
            Social.ReportScore(lcompletionTime, leaderboard23, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard23;
                }
            });
            if (completionTime <= LevelManager.Ice3BronzeTime)
            {
                LevelManager.Ice3Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice3SilverTime)
                {
                    LevelManager.Ice3Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice3GoldTime)
                    {
                        LevelManager.Ice3Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 3.4f)
        {
            Social.ReportScore(lcompletionTime, leaderboard24, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard24;
                }
            });
            if (completionTime <= LevelManager.Ice4BronzeTime)
            {
                LevelManager.Ice4Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice4SilverTime)
                {
                    LevelManager.Ice4Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice4GoldTime)
                    {
                        LevelManager.Ice4Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 3.5f)
        {
            Social.ReportScore(lcompletionTime, leaderboard25, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard25;
                }
            });
            if (completionTime <= LevelManager.Ice5BronzeTime)
            {
                LevelManager.Ice5Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice5SilverTime)
                {
                    LevelManager.Ice5Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice5GoldTime)
                    {
                        LevelManager.Ice5Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 3.6f)
        {
            Social.ReportScore(lcompletionTime, leaderboard26, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard26;
                }
            });
            if (completionTime <= LevelManager.Ice6BronzeTime)
            {
                LevelManager.Ice6Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice6SilverTime)
                {
                    LevelManager.Ice6Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice6GoldTime)
                    {
                        LevelManager.Ice6Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 3.7f)
        {
            Social.ReportScore(lcompletionTime, leaderboard27, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard27;
                }
            });
            if (completionTime <= LevelManager.Ice7BronzeTime)
            {
                LevelManager.Ice7Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice7SilverTime)
                {
                    LevelManager.Ice7Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice7GoldTime)
                    {
                        LevelManager.Ice7Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 3.8f)
        {
            Social.ReportScore(lcompletionTime, leaderboard28, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard28;
                }
            });
            if (completionTime <= LevelManager.Ice8BronzeTime)
            {
                LevelManager.Ice8Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice8SilverTime)
                {
                    LevelManager.Ice8Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice8GoldTime)
                    {
                        LevelManager.Ice8Gold = true;
                        gold = true;
                    }
                }
            }
        }

        if (levelNum == 3.9f)
        {
            Social.ReportScore(lcompletionTime, leaderboard29, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard29;
                }
            });
            if (completionTime <= LevelManager.Ice9BronzeTime)
            {
                LevelManager.Ice9Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice9SilverTime)
                {
                    LevelManager.Ice9Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice9GoldTime)
                    {
                        LevelManager.Ice9Gold = true;
                        gold = true;
                    }
                }
            }
        }
        if (levelNum == 3.01f)
        {
            Social.ReportScore(lcompletionTime, leaderboard30, (bool success) =>
            {

                if (success)
                {
                    currentleaderboard = leaderboard30;
                }
            });
            if (completionTime <= LevelManager.Ice10BronzeTime)
            {
                LevelManager.Ice10Bronze = true;
                bronze = true;
                if (completionTime <= LevelManager.Ice10SilverTime)
                {
                    LevelManager.Ice10Silver = true;
                    silver = true;
                    if (completionTime <= LevelManager.Ice10GoldTime)
                    {
                        LevelManager.Ice10Gold = true;
                        gold = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks the best medal from this run's flags: gold uses sprite 2, silver 1, bronze 0, and no
    /// medal shows sprite 0 tinted black.
    /// </summary>
    void ShowTrophy()
    {
        // Resets the tint each time so a black tint from an earlier medal-less run does not stay
        // on a later medal sprite.
        trophyHolder.color = Color.white;
        if(gold)
        {
            // Checked first so the highest tier wins; thanks to the nesting in AwardMedal, gold
            // implies silver and bronze are also set.
            trophyHolder.sprite = trophies[2];
        }

        else if (silver)
        {
            trophyHolder.sprite = trophies[1];
        }
        else if (bronze)
        {
            trophyHolder.sprite = trophies[0];
        }
        else
        {
            // No medal reuses the bronze sprite and blacks it out as a silhouette; this branch
            // also covers level codes AwardMedal did not recognise.
            trophyHolder.sprite = trophies[0];
            trophyHolder.color = Color.black;
        }
        
        
    }

    /// <summary>
    /// Button handler for the leaderboard; it opens whatever board the last successful score report
    /// stored, which can lag behind this level if the report has not returned yet or failed.
    /// </summary>
    public void ShowCurrentBoard()
    {

        // Goes straight to the Google Play Games platform instance, not through the generic Social
        // interface used for reporting.
        PlayGamesPlatform.Instance.ShowLeaderboardUI(currentleaderboard);

    }

    /// <summary>
    /// Polled every frame while the panel is active.
    /// </summary>
    void Update()
    {
        // While a scene load is in progress the panel deactivates itself, so it does not stay
        // visible during the transition; reactivating it later will run OnEnable again.
        if (Application.isLoadingLevel == true)
        {
            gameObject.SetActive(false);
        }
    }
}
