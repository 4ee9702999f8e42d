/*
 * Handles options buttons: it opens and closes the level data panel, returns to the start menu,
 * and shows credits through the end-game scene. It also opens the social platform's achievement
 * and leaderboard views.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class OptionsMenu : MonoBehaviour {

	public GameObject DataScreen;
	public GameObject AchievementsScreen;
	public GameObject StartMenu;

	public void OnClickShowCredits() {
		Application.LoadLevel ("EndGameScene");
		// These panels belong to GameManager.Instance, so that instance must exist when credits
		// are requested.
		GameManager.Instance.EndGameScreen.SetActive (true);
		GameManager.Instance.creditsScreen.SetActive (true);
		GameManager.Instance.EndGameMessagePanel.SetActive (false);
	}
	
	public void OnClickLevelData() {
		DataScreen.SetActive (true);
	}
	
	public void OnClickOK() {
		DataScreen.SetActive (false);
	}
	
	public void OnClickBack() {
		StartMenu.SetActive (true);
		// Shows the start menu first, then hides this panel.
		gameObject.SetActive (false);
	}

	public void OnClickAchievements() {
		Social.ShowAchievementsUI ();
	}

	public void OnClickShowLeaderBoards() {
		Social.ShowLeaderboardUI ();
	}
	
}
