/*
 * Chapter-select button that, on each enable, decides from its GameObject name whether it is
 * locked and makes its Button interactable only when unlocked; clicking it shows the chapter panel
 * and hides the selection panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChaptersButton : MonoBehaviour
{
    public GameObject SelectChapterPanel;
    public GameObject ChapterPanel;

    Button levelButton;
    public bool locked;

    public void OnEnable()
    {
        levelButton = GetComponent<Button>();

        UnlockLevels();

        levelButton.interactable = !locked;

    }



    public void OnClick()
    {
        ChapterPanel.SetActive(true);
        SelectChapterPanel.SetActive(false);
    }

    public void UnlockLevels()
    {
        if(this.name == "DesertWorld")
        {
            locked = false;
        }

        if(this.name == "PracticeWorld")
        {
            locked = false;
        }

        // Names matching none of the three cases keep whatever locked value was already set.
        if(this.name == "GrassWorld")
        {
            if (LevelManager.Desert8Time == 0)
            {
                locked = true;
            }
            else
            {
                locked = false;
            }
        }
    }
}
