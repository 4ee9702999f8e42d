/*
 * Sets up one level-select button from saved progress each time it is enabled. OnEnable caches the
 * Button and Image, resets the lock flag and tint, picks a trophy sprite with ShowTrophy, applies
 * the unlock rules with UnlockLevels, and makes the button clickable only when unlocked. Both
 * methods branch on LevelName in the form "LevelW-N" and read LevelManager's times, trophy flags
 * and secret flags. A click loads the scene named LevelName and turns on the in-game screens.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevelButton : MonoBehaviour {

	/// <summary>
	/// This is the scene loaded on click and the key both UnlockLevels and ShowTrophy match. A name
	/// outside "Level1-1" to "Level3-10" gets no trophy branch and stays locked unless a global
	/// override applies.
	/// </summary>
	public string LevelName;
	public GameObject inGameScreens;
	/// <summary>
	/// Public, but overwritten on every OnEnable, so an Inspector value does not persist.
	/// </summary>
	public bool levelLocked;
	private Button levelButton;
	private Image trophyImage;
	/// <summary>
	/// Indexed by rank: 0 is bronze, 1 silver, 2 gold. At least three entries are needed whenever a
	/// level has a trophy flag set.
	/// </summary>
	public Sprite[] trophies;

	// Use this for initialization
	public void OnEnable () {
		levelButton = gameObject.GetComponent<Button> ();
		// The trophy is drawn on the button's own Image, so setting the sprite changes the
		// button's graphic.
		trophyImage = gameObject.GetComponent<Image> ();
		// Starts locked. UnlockLevels can only clear this flag, never set it, so any single
		// matching rule opens the level.
		levelLocked = true;
		// Resets a faded tint left from an earlier enable, since ShowTrophy only ever applies
		// FADED and never restores white.
		trophyImage.color = Color.white;
		ShowTrophy ();
		UnlockLevels ();
		// Must follow UnlockLevels, which decides levelLocked. For example, Level1-2 with
		// Desert1Time 0 and no overrides stays non-interactable.
		levelButton.interactable = !levelLocked;
	}
	
	public void OnClick() {
		// LevelName must match a scene name in the build.
		Application.LoadLevel(LevelName);
		inGameScreens.SetActive (true);
		// Needs GameManager.Instance to exist.
		GameManager.Instance.startCanvas.SetActive (true);
	}

	/// <summary>
	/// Levels 2 to 8 of each world open when the previous level has a nonzero recorded time; a time
	/// of 0 counts as not completed. Levels 9 and 10 open from secret flags instead.
	/// </summary>
	public void UnlockLevels() {

		// The first desert level has no prerequisite.
		if (LevelName == "Level1-1") {
			levelLocked = false;
		}
		
		// Example: a Desert1Time of 42 unlocks Level1-2, while 0 keeps it locked.
		if (LevelName == "Level1-2" && (LevelManager.Desert1Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-3" && (LevelManager.Desert2Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-4" && (LevelManager.Desert3Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-5" && (LevelManager.Desert4Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-6" && (LevelManager.Desert5Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-7" && (LevelManager.Desert6Time != 0)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-8" && (LevelManager.Desert7Time != 0)) {
			levelLocked = false;
		}

		// Levels 9 and 10 depend on the secret booleans, not on any time.
		if (LevelName == "Level1-9" && (LevelManager.DesertSecret1)) {
			levelLocked = false;
		}

		if (LevelName == "Level1-10" && (LevelManager.DesertSecret2)) {
			levelLocked = false;
		}

		// The first grass level needs the eighth desert level, not the tenth.
		if (LevelName == "Level2-1" && (LevelManager.Desert8Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-2" && (LevelManager.Grass1Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-3" && (LevelManager.Grass2Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-4" && (LevelManager.Grass3Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-5" && (LevelManager.Grass4Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-6" && (LevelManager.Grass5Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-7" && (LevelManager.Grass6Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-8" && (LevelManager.Grass7Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-9" && (LevelManager.GrassSecret1)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level2-10" && (LevelManager.GrassSecret2)) {
			levelLocked = false;
		}

		//if level is from demo, it is unlocked if player beats 5th level from grass
		if (LevelName == "Level3-1") {
			if (GameManager.Instance.Demo) {
				if (LevelManager.Grass5Time != 0) {
					levelLocked = false;
				}
			} else {
				// Outside demo mode the eighth grass level is required, the same rule Level2-1
				// uses with Desert8Time.
				if (LevelManager.Grass8Time != 0) {
					levelLocked = false;
				}
			}
		}
		
		if (LevelName == "Level3-2" && (LevelManager.Ice1Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-3" && (LevelManager.Ice2Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-4" && (LevelManager.Ice3Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-5" && (LevelManager.Ice4Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-6" && (LevelManager.Ice5Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-7" && (LevelManager.Ice6Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-8" && (LevelManager.Ice7Time != 0)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-9" && (LevelManager.IceSecret1)) {
			levelLocked = false;
		}
		
		if (LevelName == "Level3-10" && (LevelManager.IceSecret2)) {
			levelLocked = false;
		}

		// These overrides come last and unlock the button whatever LevelName is.
		if (Cheats.LEVELSUNLOCKED) {
			levelLocked = false;
		}

		// A purchased pack is enough on its own; no cheat flag is needed.
		if (PlayerManager.SuperPackPurchased) {
			levelLocked = false;
		}
	}

	/// <summary>
	/// Each branch picks the highest rank set, checking gold before silver and silver before
	/// bronze. A level with both Silver and Gold flags therefore shows trophies[2].
	/// </summary>
	public void ShowTrophy() {

		// The blank sprite is set first, so a level with no trophy, or an unmatched name, never
		// keeps a sprite from an earlier enable.
		trophyImage.gameObject.SetActive (true);
		trophyImage.sprite = TrophyImagePatch.BlankTrophySprite;

		if (LevelName == "Level1-1") {

			if (LevelManager.Desert1Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert1Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert1Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				// Sets the default sprite again here; the other branches rely on the default set
				// above.
				trophyImage.sprite = TrophyImagePatch.BlankTrophySprite;
				// With no trophy earned, the blank sprite is tinted FADED until the next OnEnable
				// resets the color.
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-2") {
			
			if (LevelManager.Desert2Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert2Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert2Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-3") {
			
			if (LevelManager.Desert3Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert3Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert3Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-4") {
			
			if (LevelManager.Desert4Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert4Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert4Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-5") {
				
			if (LevelManager.Desert5Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert5Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert5Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-6") {
			
			if (LevelManager.Desert6Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert6Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert6Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-7") {
			
			if (LevelManager.Desert7Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert7Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert7Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-8") {
			
			if (LevelManager.Desert8Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert8Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert8Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-9") {
				
			if (LevelManager.Desert9Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert9Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert9Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level1-10") {
			
			if (LevelManager.Desert10Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Desert10Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Desert10Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		// Example: Grass1Silver true and Grass1Gold false gives trophies[1]; all three flags false
		// leaves the blank sprite faded.
		if (LevelName == "Level2-1") {
			
			if (LevelManager.Grass1Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass1Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass1Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-2") {

			if (LevelManager.Grass2Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass2Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass2Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-3") {
			
			if (LevelManager.Grass3Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass3Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass3Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-4") {
			
			if (LevelManager.Grass4Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass4Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass4Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-5") {
			
			if (LevelManager.Grass5Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass5Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass5Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-6") {
			
			if (LevelManager.Grass6Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass6Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass6Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-7") {
				
			if (LevelManager.Grass7Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass7Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass7Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-8") {
			
			if (LevelManager.Grass8Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass8Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass8Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-9") {
			
			if (LevelManager.Grass9Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass9Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass9Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level2-10") {
			
			if (LevelManager.Grass10Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Grass10Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Grass10Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		// The ice branches read the Ice1 to Ice10 flags with the same ranking.
		if (LevelName == "Level3-1") {
			
			if (LevelManager.Ice1Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice1Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice1Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-2") {
			
			if (LevelManager.Ice2Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice2Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice2Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-3") {
			
			if (LevelManager.Ice3Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice3Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice3Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-4") {
			
			if (LevelManager.Ice4Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice4Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice4Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-5") {
			
			if (LevelManager.Ice5Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice5Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice5Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-6") {
			
			if (LevelManager.Ice6Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice6Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice6Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-7") {
			
			if (LevelManager.Ice7Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice7Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice7Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-8") {
			
			if (LevelManager.Ice8Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice8Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice8Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		if (LevelName == "Level3-9") {
			
			if (LevelManager.Ice9Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice9Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice9Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}

		// A name such as "Level3-11" matches no branch and keeps the blank sprite with its white
		// tint.
		if (LevelName == "Level3-10") {
			
			if (LevelManager.Ice10Gold) {
				trophyImage.sprite = trophies[2];
			} else if (LevelManager.Ice10Silver) {
				trophyImage.sprite = trophies[1];
			} else if (LevelManager.Ice10Bronze) {
				trophyImage.sprite = trophies[0];
			} else {
				trophyImage.color = TrophyImagePatch.FADED;
			}
		}
	}
}
