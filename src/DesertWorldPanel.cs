/*
 * Switches back to the chapter-select panel once the shared back button's clicked flag is set;
 * enabling clears the flag so an earlier click is ignored.
 */
using UnityEngine;

public class DesertWorldPanel : MonoBehaviour
{
    public GameObject selectChapterPanel;

    void OnEnable()
    {
        if(BackButton.instance != null)
        {
            BackButton.instance.clicked = false;
        }
    }

    void Update()
    {
        if(BackButton.instance.clicked)
        {
            selectChapterPanel.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
