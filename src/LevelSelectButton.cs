/*
 * On click, records the click, loads the configured scene by name and activates the world-select
 * screen.
 */
using UnityEngine;

public class LevelSelectButton : MonoBehaviour
{
    public GameObject selectWorldScreen;
    public string scene;

    public bool clicked;

    public void start()
    {
        clicked = false;
    }

    public void OnClick()
    {
        clicked = true;

        Application.LoadLevel(scene);
        selectWorldScreen.SetActive(true);
    }
}
