/*
 * Flashes a "-10 Seconds" message when another script sets the static FLASHMESSAGE. Update
 * consumes the flag and starts a blink loop and a three-second stopper. The text blinks on and off
 * every quarter second until the stopper clears isBlinking. Enabling blanks the text, clears the
 * flag and picks a day or night color.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TextFlash : MonoBehaviour {

    public static bool FLASHMESSAGE;

    Text flashingText;
    string textToFlash = "-10 Seconds";
    string blankText = string.Empty;
    string staticText = string.Empty;
 
    bool isBlinking = true;

    public Color DayColor;
    public Color NightColor;

    void Awake()
    {
        flashingText = GetComponent<Text>();
    }

    void OnEnable()
    {
        flashingText.text = blankText;
        FLASHMESSAGE = false;

        if (LevelFinished.NightLevel)
        {
            flashingText.color = NightColor;
        }
        else
        {
            flashingText.color = DayColor;
        }
    }

    void Update()
    {
        if(FLASHMESSAGE)
        {
            isBlinking = true;
            flashingText = GetComponent<Text>();
            StartCoroutine(BlinkText());
            StartCoroutine(StopBlinking());
            FLASHMESSAGE = false;
        }
    }

    public IEnumerator BlinkText()
    {
        // Blink Text 
        while (isBlinking)
        {
            flashingText.text = blankText;
            yield return new WaitForSeconds(.25f);
            // Rechecks isBlinking so the text stays blank if blinking stopped during the first
            // wait.
            flashingText.text = isBlinking ? textToFlash : blankText;
            yield return new WaitForSeconds(.25f);
        }
    }

    IEnumerator StopBlinking()
    {
        yield return new WaitForSeconds(3f);
        isBlinking = false;
        // After stopping, the text is left blank.
        flashingText.text = staticText;
    }
}
