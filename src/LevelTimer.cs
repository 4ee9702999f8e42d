/*
 * On-screen level clock kept in the static timer, so its value outlives this object; it counts up
 * by frame time and shows whole seconds. Enabling resets it unless keepTimer was set, as the pause
 * screen does, then clears keepTimer and picks a day or night text color.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTimer : MonoBehaviour
{
    public static LevelTimer levelTimer;

    public Text timerTxt;


    public bool startTimer;
    public static bool stopTimer;
    public bool restartTimer;

    public static bool keepTimer;

    public static float timer;
    public float endTimer;

    public Color DayColor;
    public Color NightColor;

    void OnEnable()
    {
        if (!keepTimer)
        {
            RestartTimer();
        }

        startTimer = false;
        stopTimer = false;

        keepTimer = false;

        if(LevelFinished.NightLevel)
        {
            timerTxt.color = NightColor;
        }
        else
        {
            timerTxt.color = DayColor;
        }
    }

    void Update()
    {
        // Mathf.Round rounds halves to even, so 2.5 shows as 2.
        float roundOffTime = Mathf.Round(timer);
        timerTxt.text = "Time: " + roundOffTime;


        if (restartTimer)
        {
            RestartTimer();
        }

        if(stopTimer)
        {
            return;
        }
        timer += Time.deltaTime;
    }

    void RestartTimer()
    {
        timer = 0;
        restartTimer = false;
    }
}
