using UnityEngine;

/// <summary>
/// Hands the blank trophy sprite set in the Inspector to the level buttons, and the tint of a trophy
/// not yet earned.
/// </summary>
public class TrophyImagePatch : MonoBehaviour {

	public static Sprite BlankTrophySprite;
	public static Color FADED = new Color (1f, 1f, 1f, 0.3f);

	public Sprite blankTrophy;

	void Awake () {
		BlankTrophySprite = blankTrophy;
	}
}
