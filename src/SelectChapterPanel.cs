/*
 * Chapter-selection panel that shows its header while enabled, hides it when disabled, and returns
 * to the main menu when the shared back button's clicked flag is set.
 */
using UnityEngine;

public class SelectChapterPanel : MonoBehaviour
{
    public GameObject titleScreen;
    public GameObject MainMenu;
    public GameObject header;

    void OnEnable()
    {
        if (BackButton.instance != null)
        {
            BackButton.instance.clicked = false;
        }

        header.SetActive(true);
    }

    void Update()
    {
        if(BackButton.instance.clicked)
        {
            gameObject.SetActive(false);
            MainMenu.SetActive(true);
        }
    }

    void OnDisable()
    {
        header.SetActive(false);
    }
}
