/*
 * Retry overlay that hides the in-game UI and timer, then after four seconds shows the tap prompt
 * and accepts a mouse press to respawn the player and bring the hidden UI back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RetryScreen : MonoBehaviour
{
    public bool canPlay;

    public Text LevelID;
    public Text tapToPlay;
    public Text loadLevel;

    public GameObject InGameUI;
    public GameObject timer;

    public GameObject endLevelScreen;

    void OnEnable()
    {
        canPlay = false;
        // Until this coroutine finishes, Update returns early, so presses in the first four
        // seconds are ignored.
        StartCoroutine("CanPlay");
        tapToPlay.gameObject.SetActive(false);
        InGameUI.SetActive(false);
        timer.SetActive(false);
    }

	// Update is called once per frame
	void Update () 
    {
        if (!canPlay)
        {
            return;
        }

        if (Input.GetMouseButtonDown(0))
        {
            PlayerManager.RESPAWNPLAYER = true;
            GameManager.Instance.loading = false;
            GameManager.Instance.retryLevel = false;
            InGameUI.SetActive(true);
            timer.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    IEnumerator CanPlay()
    {
        yield return new WaitForSeconds(4f);
        canPlay = true;
        tapToPlay.gameObject.SetActive(true);
    }
}
