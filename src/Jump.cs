/*
 * Handles an on-screen jump button through static JumpPressed and JumpReleased flags. A press
 * reports JumpPressed for only about 0.2 seconds; after that Update clears it even while the
 * button is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class Jump : MonoBehaviour {
	public static bool JumpPressed;
	public static bool JumpReleased;
	private float timer = 0;
	
	private bool touched = false;

	private Image btnImage;
	private Color colorPressed;
	private Color colorReleased;

	// Use this for initialization
	void Start () {

		btnImage = GetComponent<Image> ();		

		colorPressed = new Color (1f, 1f, 1f, 1f);
		colorReleased = new Color (1f, 1f, 1f, 0.5f);

		btnImage.color = colorReleased;

		touched = false;

		}

	/// <summary>
	/// timer only counts while touched, and only jumpbtnreleased resets it. Holding past 0.2 s
	/// leaves both flags false until release.
	/// </summary>
	public void Update() {
		if (!touched) {
			return;
		}
		if (touched) {
			
			timer += Time.deltaTime;
			if (timer > 0.2) {
				JumpPressed = false;
			}   
		}
	}
	
	
	public void jumpbtnpressed() {
		// Repeat presses while touched are ignored, so a held button cannot trigger again.
		if (!touched) {
			JumpPressed = true;
			JumpReleased = false;
			touched = true;
			btnImage.color = colorPressed;
		}
	}
	
	public void jumpbtnreleased() {
		JumpReleased = true;
		JumpPressed = false;
		touched = false;
		timer = 0;
		btnImage.color = colorReleased;

	}

	public void NewLife() {
		JumpPressed = JumpReleased = touched = false;
	}
	

	
}
