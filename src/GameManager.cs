using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The one object that holds the game's screens across scenes. It brings up the end level screen and
/// the retry screen when their flags are set, and the right screen after each scene load.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public GameObject inGameHelpScreen;
    public GameObject EndGameScreen;
    public GameObject creditsScreen;
    public GameObject EndGameMessagePanel;
    public GameObject selectLevelCanvas;
    public GameObject endLevelCanvas;
    public GameObject startCanvas;
    public GameObject inGameScreens;
    public GameObject startScreen;
    public GameObject endLevelScreen;
    public GameObject retryScreen;
    public Text HelpMessage;

    public bool loading;
    public bool retryLevel;
    public bool levelFinished;
    public bool Demo;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        // EndLevelScreen clears levelFinished when it opens.
        if (levelFinished)
        {
            endLevelCanvas.SetActive(true);
            endLevelScreen.SetActive(true);
        }

        // RetryScreen clears both flags on its tap; loading keeps the player hidden until then.
        if (retryLevel && !loading)
        {
            loading = true;
            retryScreen.SetActive(true);
        }
    }

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == "LevelSelect")
        {
            selectLevelCanvas.SetActive(true);
        }
        // Only level scenes hold a SceneNameTest; the one of the level before is destroyed.
        else if (SceneNameTest.instance != null)
        {
            endLevelScreen.SetActive(false);
            inGameScreens.SetActive(true);
            startCanvas.SetActive(true);
            startScreen.SetActive(true);
        }
    }
}
