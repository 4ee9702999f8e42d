/*
 * Goes back to the chapter-select panel when the shared back button's clicked flag is set,
 * clearing that flag on enable so earlier clicks don't count.
 */
using UnityEngine;

public class PracticeWorldPanel : MonoBehaviour
{
    public GameObject selectChaptersPanel;

    void OnEnable()
    {
        if (BackButton.instance != null)
        {
            BackButton.instance.clicked = false;
        }
    }

    void Update()
    {
        if (BackButton.instance.clicked)
        {
            selectChaptersPanel.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
