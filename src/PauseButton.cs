/*
 * Toggles the pause flag and pause screen, but only when the static canPause allows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseButton : MonoBehaviour
{
    public static bool canPause = false;
    public static bool paused = false;

    public GameObject pauseScreen;
    public GameObject inGameUI;

    public void OnClick()
    {
        if(!canPause)
        {
            return;
        }

        paused = !paused;
        pauseScreen.SetActive(!pauseScreen.activeInHierarchy);

        // Pausing stops time; the unpause path restores it.
        Time.timeScale = 0;
        // Checked after the toggle, so this runs when the pause screen was just hidden, and it
        // also brings the in-game UI back.
        if(!pauseScreen.activeInHierarchy)
        {
            inGameUI.SetActive(true);
            Time.timeScale = 1;
        }
    }
}
