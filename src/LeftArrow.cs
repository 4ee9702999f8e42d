/*
 * Drives Player.xInput from an on-screen left button: a press writes -1 and a release writes 0.
 * Image opacity shows the pressed state.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftArrow : MonoBehaviour {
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

	public void LeftArrowPressed(){
		if (!touched) {
			Player.xInput = -1;
			touched = true;
			btnImage.color = colorPressed;
		}
	}
	
	/// <summary>
	/// Writes 0 whatever xInput currently holds, including a value written by another button.
	/// </summary>
	public void LeftArrowReleased(){
		Player.xInput = 0;
		touched = false;

		btnImage.color = colorReleased;
	}

	/// <summary>
	/// Clears only touched; xInput and the image color keep their values.
	/// </summary>
	public void NewLife() {
		touched = false;
	}


}
