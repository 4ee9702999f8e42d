/*
 * Pre-level screen: on enable it hides the player and surrounding menus, marks the game paused and
 * starts a 1.5-second wait. Each frame it shows the level name and lives, keeps the player hidden
 * and works out canPlay from lives and scene loading. With no lives it offers an ad button, and a
 * reward from the ad manager or a purchase refills lives. Tapping to play respawns the player,
 * shows the in-game UI and unpauses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartScreen : MonoBehaviour
{
    public bool canPlay;

    public Text LevelID;
    public Text LifeCount;

    public GameObject InGameUI;
    public GameObject ShowAdButton;
    public GameObject RespawnPanel;
    public GameObject loadLevel;
    public GameObject tapToPlay;
    public GameObject storeWindow;
    public GameObject pauseScreen;

    bool waited = false;

    void Awake()
    {
    }

    void OnEnable()
    {
        if(PlayerManager.PLAYER != null)
        {
            PlayerManager.PLAYER.SetActive(false);
        }
        // Clearing keepTimer means the level timer resets the next time it is enabled.
        LevelTimer.keepTimer = false;
        canPlay = false;
        tapToPlay.gameObject.SetActive(false);
        ShowAdButton.SetActive(false);
        StartCoroutine("CanPlay");

        GameManager.Instance.selectLevelCanvas.SetActive(false);
        GameManager.Instance.endLevelCanvas.SetActive(false);

        storeWindow.SetActive(false);


        // The game counts as paused until tap-to-play clears the flag.
        PauseButton.paused = true;
        pauseScreen.SetActive(false);

        waited = false;


        if(AdManager.Instance != null)
        {
            AdManager.Instance.ToggleAd(false);
        }
    }

    void Update()
    {
        LevelID.text = SceneNameTest.instance.SceneName;
        LifeCount.text = "X " + PlayerManager.LIFECOUNT;

        

        if (PlayerManager.LIFECOUNT <= 0)
        {
            canPlay = false;
            RespawnPanel.SetActive(false);
            ShowAdButton.SetActive(true);
        }

        // canPlay is recomputed every frame: false while a scene loads, true once loaded with
        // lives left, and with no lives it keeps the false set above. Example: LIFECOUNT 0 and not
        // loading leaves canPlay false.
        if (Application.isLoadingLevel)
        {
            canPlay = false;
        }
        else if (PlayerManager.LIFECOUNT > 0)
        {
            canPlay = true;
        }


        // InterstitialLoaded acts as a one-shot reward flag: lives refill to REFILLAMOUNT and the
        // flag is cleared so it happens once. Without an ad manager there is no reward.
        if (AdManager.Instance != null && AdManager.Instance.InterstitialLoaded)
        {
            PlayerManager.LIFECOUNT = PlayerManager.REFILLAMOUNT;
            RespawnPanel.SetActive(true);
            AdManager.Instance.InterstitialLoaded = false;
            ShowAdButton.SetActive(false);
        }

        // The prompt and respawn panel return only after the 1.5-second wait and while canPlay
        // holds.
        if(canPlay && waited)
        {
            RespawnPanel.SetActive(true);
            tapToPlay.SetActive(true);
        }


        if(PlayerManager.PLAYER != null)
        {
            PlayerManager.PLAYER.SetActive(false);
        }
    }

    IEnumerator CanPlay()
    {
        yield return new WaitForSeconds(1.5f);
        waited = true;
        tapToPlay.gameObject.SetActive(true);
    }

    public void OnClickShowAdButton()
    {
        // A purchased pack or the no-ads cheat refills lives at once; the ad is still requested
        // whenever an ad manager exists.
        if (PlayerManager.SuperPackPurchased || Cheats.NOADS)
        {
            PlayerManager.LIFECOUNT = PlayerManager.REFILLAMOUNT;
            ShowAdButton.SetActive(false);
        }

        if (AdManager.Instance != null)
        {
            AdManager.Instance.ShowExtraLivesAD();
        }
    }

    public void OnClickTapToPlay()
    {
        if (waited && canPlay)
        {
            PlayerManager.RESPAWNPLAYER = true;
            GameManager.Instance.loading = false;
            gameObject.SetActive(false);
            InGameUI.SetActive(true);

            PauseButton.paused = false;
        }
    }

    public void OnClickAppStoreBtn()
    {
        storeWindow.SetActive(true);
        gameObject.SetActive(false);
    }
}
