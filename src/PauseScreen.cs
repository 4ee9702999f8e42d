/*
 * Pause menu that hides the in-game UI and sets keepTimer while shown, so the level clock keeps
 * its value when re-enabled; its buttons restore normal time before going to level select or
 * reloading the current level.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseScreen : MonoBehaviour
{
    public GameObject selectLevelButton;
    public GameObject inGameUI;
    public GameObject selectWorldScreen;
    public GameObject quitScreen;

    void OnEnable()
    {
        LevelTimer.keepTimer = true;
        inGameUI.SetActive(false);
    }

    public void OnClickLevelSelect()
    {
        Time.timeScale = 1;
        Application.LoadLevel("LevelSelect");
        selectWorldScreen.SetActive(true);

        gameObject.SetActive(false);
    }

    public void OnClickRetry()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);

        // Retry clears keepTimer so the reloaded level's timer starts from zero.
        LevelTimer.keepTimer = false;
        gameObject.SetActive(false);
    }

    public void OnClickQuit()
    {
        quitScreen.SetActive(true);
    }
}
