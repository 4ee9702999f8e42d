/*
 * Switches main menu panels by toggling the referenced GameObjects. Enabling shows the start menu
 * and hides the world and help screens. Each button hides the start menu and shows its target
 * panel.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject selectWorldScreen;
	public GameObject OptionsScreen;
	public GameObject StartMenu;
	public GameObject HelpScreen;
	public GameObject IAPSHOP;
	// Use this for initialization
	public void OnEnable () {
		selectWorldScreen.SetActive(false);
		HelpScreen.SetActive(false);
		StartMenu.SetActive (true);

		// AdManager.Instance may be absent; the ad calls are skipped in that case.
		if (AdManager.Instance != null) {
			AdManager.Instance.ToggleAd(true);
			AdManager.Instance.CheckPurchased ();
		}

	}
		
	public void OnClickStart() {
		StartMenu.SetActive (false); 
		// Also disables this menu's own GameObject, so OnEnable runs again and resets the panels
		// when the menu is reactivated.
		gameObject.SetActive (false);
		selectWorldScreen.SetActive (true); 
	}

	public void OnClickOptions() {
		OptionsScreen.SetActive (true);
		StartMenu.SetActive (false);	
	}
	
	public void OnClickHelp() {
		StartMenu.SetActive (false);
		HelpScreen.SetActive (true);
	}

	public void OnClickOk() {
		HelpScreen.SetActive (false);
		StartMenu.SetActive (true);
	}

	public void OnClickAppStore() {
		IAPSHOP.SetActive (true);
		StartMenu.SetActive (false);
	}
}
