/*
 * Keeps static pressed and released flags for an on-screen down button. The button image switches
 * between full and half opacity to show its state.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownArrow : MonoBehaviour {
	/// <summary>
	/// Static, so every instance and any script reading DownArrow share one pair of flags.
	/// </summary>
	public static bool DownPressed;
	public static bool DownReleased;
	
	private Image btnImage;
	private Color colorPressed;
	private Color colorReleased;

	// Use this for initialization
	void Start () {
		
		btnImage = GetComponent<Image> ();

		colorPressed = new Color (1f, 1f, 1f, 1f);
		colorReleased = new Color (1f, 1f, 1f, 0.5f);

		btnImage.color = colorReleased;

		DownPressed = false;
		
	}

	public void OnPressDown() {
		DownPressed = true;
		DownReleased = false;
		btnImage.color = colorPressed;
	}
	
	public void OnReleaseDown() {
		DownReleased  = true;
		DownPressed = false;
		btnImage.color = colorReleased;
	}

	/// <summary>
	/// Resets the flags as a release does, but leaves the image color unchanged.
	/// </summary>
	public void NewLife() {
		DownReleased  = true;
		DownPressed = false;
	}
	

}
