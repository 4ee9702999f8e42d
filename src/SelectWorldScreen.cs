/*
 * On enable, saves progress and shows the chapter chooser while hiding the title and every world
 * screen. It also raises LevelManager.CHECKALLLISTS and turns the ad on when an AdManager exists.
 */
using UnityEngine;

public class SelectWorldScreen : MonoBehaviour {

	public GameObject titleScreen;
	public GameObject selectChaptersScreen;
	public GameObject practiceWorldScreen;
	public GameObject desertWorldScreen;
	public GameObject grassWorldScreen;
	public GameObject iceWorldSceen;

	// Use this for initialization
	private void OnEnable () {
		// Saving happens every time this screen is enabled.
		SaveLoad.Save ();
		titleScreen.SetActive (false);
		selectChaptersScreen.SetActive (true);
		practiceWorldScreen.SetActive (false);
		desertWorldScreen.SetActive (false);
		grassWorldScreen.SetActive (false);
		iceWorldSceen.SetActive (false);
		LevelManager.CHECKALLLISTS = true;

		if (AdManager.Instance != null) {
			AdManager.Instance.ToggleAd (true);
		}
	}
}
