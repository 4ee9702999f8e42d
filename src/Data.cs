/*
 * Fills a UI Text with a stored best time or the death count each time its object is enabled. A
 * float code set in the Inspector picks the value: the integer part selects the world (1 desert, 2
 * grass, 3 ice), the decimal part selects the level, and 99 selects PlayerManager.DEATHCOUNT.
 * OnEnable caches the Text, then DisplayTimes copies the chosen static value as a string.
 */
using UnityEngine;

public class Data : MonoBehaviour {

	/// <summary>
	/// Compared with exact float equality below, so it must be set to one of the listed literals
	/// for anything to be shown.
	/// </summary>
	public float levelnum;
	public  UnityEngine.UI.Text txt;

	// Use this for initialization
	private void OnEnable () {
		// Replaces any Inspector-assigned txt with the Text on this GameObject, which DisplayTimes
		// then writes to.
		txt = GetComponent<UnityEngine.UI.Text> ();
		DisplayTimes ();
	}
	
	/// <summary>
	/// Each check is a separate if rather than else-if, so every check runs. The codes differ, so
	/// only one source is written. An unmatched code leaves the text unchanged.
	/// </summary>
	private void DisplayTimes() {

		if (levelnum == 1.1f) {
			txt.text =  LevelManager.Desert1Time.ToString();
		}

		if (levelnum == 1.2f) {
			txt.text =  LevelManager.Desert2Time.ToString();
		}

		if (levelnum == 1.3f) {
			txt.text =  LevelManager.Desert3Time.ToString();
		}

		if (levelnum == 1.4f) {
			txt.text =  LevelManager.Desert4Time.ToString();
		}

		if (levelnum == 1.5f) {
			txt.text =  LevelManager.Desert5Time.ToString();
		}

		if (levelnum == 1.6f) {
			txt.text =  LevelManager.Desert6Time.ToString();
		}

		if (levelnum == 1.1f) {
			txt.text =  LevelManager.Desert1Time.ToString();
		}

		if (levelnum == 1.7f) {
			txt.text =  LevelManager.Desert7Time.ToString();
		}

		if (levelnum == 1.8f) {
			txt.text =  LevelManager.Desert8Time.ToString();
		}

		if (levelnum == 1.9f) {
			txt.text =  LevelManager.Desert9Time.ToString();
		}

		// The tenth level uses .01 rather than .10 because 1.10f and 1.1f are the same float: 1.01
		// shows Desert10Time, while 1.1 shows Desert1Time.
		if (levelnum == 1.01f) {
			txt.text =  LevelManager.Desert10Time.ToString();
		}

		if (levelnum == 2.1f) {
			txt.text =  LevelManager.Grass1Time.ToString();
		}

		if (levelnum == 2.2f) {
			txt.text =  LevelManager.Grass2Time.ToString();
		}

		if (levelnum == 2.3f) {
			txt.text =  LevelManager.Grass3Time.ToString();
		}

		if (levelnum == 2.4f) {
			txt.text =  LevelManager.Grass4Time.ToString();
		}

		if (levelnum == 2.5f) {
			txt.text =  LevelManager.Grass5Time.ToString();
		}

		if (levelnum == 2.6f) {
			txt.text =  LevelManager.Grass6Time.ToString();
		}

		if (levelnum == 2.1f) {
			txt.text =  LevelManager.Grass1Time.ToString();
		}

		if (levelnum == 2.7f) {
			txt.text =  LevelManager.Grass7Time.ToString();
		}

		if (levelnum == 2.8f) {
			txt.text =  LevelManager.Grass8Time.ToString();
		}

		if (levelnum == 2.9f) {
			txt.text =  LevelManager.Grass9Time.ToString();
		}

		if (levelnum == 2.01f) {
			txt.text =  LevelManager.Grass10Time.ToString();
		}

		if (levelnum == 3.1f) {
			txt.text =  LevelManager.Ice1Time.ToString();
		}

		if (levelnum == 3.2f) {
			txt.text =  LevelManager.Ice2Time.ToString();
		}

		if (levelnum == 3.3f) {
			txt.text =  LevelManager.Ice3Time.ToString();
		}

		if (levelnum == 3.4f) {
			txt.text =  LevelManager.Ice4Time.ToString();
		}

		if (levelnum == 3.5f) {
			txt.text =  LevelManager.Ice5Time.ToString();
		}

		if (levelnum == 3.6f) {
			txt.text =  LevelManager.Ice6Time.ToString();
		}

		if (levelnum == 3.1f) {
			txt.text =  LevelManager.Ice1Time.ToString();
		}

		if (levelnum == 3.7f) {
			txt.text =  LevelManager.Ice7Time.ToString();
		}

		if (levelnum == 3.8f) {
			txt.text =  LevelManager.Ice8Time.ToString();
		}

		if (levelnum == 3.9f) {
			txt.text =  LevelManager.Ice9Time.ToString();
		}

		if (levelnum == 3.01f) {
			txt.text =  LevelManager.Ice10Time.ToString();
		}

		// 99 lies outside the world codes and shows the death count instead of a time.
		if (levelnum == 99f) {
			txt.text = PlayerManager.DEATHCOUNT.ToString();
		}

	}
						
}
