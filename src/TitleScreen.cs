/*
 * Shows a title screen that ignores clicks for three seconds. The first mouse press after that
 * activates the main menu, loads the "LevelSelect" scene and hides the title.
 */
using UnityEngine;
using System.Collections;

public class TitleScreen : MonoBehaviour {

	public GameObject titleScreen;
	public GameObject MainMenu;
	public GameObject gameScreens;
	public GameObject OptionsScreen;
	private bool waited = false;
	
	private void OnEnable () {
		this.MainMenu.SetActive(false);
		gameScreens.SetActive(false);
		OptionsScreen.SetActive (false);
		waited = false;
		// Started by name, so the string must match WaitSplash. waited is reset first so every
		// enable waits again.
		StartCoroutine ("WaitSplash");
	}
	
	private void Update () {
		if( Input.GetMouseButtonDown(0) &&  waited) {
			this.MainMenu.SetActive(true);
			Application.LoadLevel("LevelSelect");
			titleScreen.SetActive(false);

		}
	}

	IEnumerator WaitSplash() {
		yield return new WaitForSeconds (3);
		waited = true;
	}
}
