/*
 * Handles rightward input the same way as the left button: a press writes 1 to Player.xInput and a
 * release writes 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightArrow : MonoBehaviour {
	private bool touched = false;
	private Image btnImage;
	private Color colorPressed;
	private Color colorReleased;

	// Use this for initialization
	void Start () {
		
		colorPressed = new Color (1f, 1f, 1f, 1f);
		colorReleased = new Color (1f, 1f, 1f, 0.5f);

		btnImage = GetComponent<Image> ();

		touched = false;

		btnImage.color = colorReleased;
	}

	public void RightArrowPressed(){
		if (!touched) {
			Player.xInput = 1;
			touched = true;
			btnImage.color = colorPressed;
		}
	}
	
	public void RightArrowReleased(){
		Player.xInput = 0;
		touched = false;
		btnImage.color = colorReleased;
	}

	/// <summary>
	/// Besides clearing touched, this also zeroes Player.xInput, so no horizontal input remains.
	/// </summary>
	public void NewLife() {
		touched = false;
		Player.xInput = 0;
	}


}
