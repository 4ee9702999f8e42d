using UnityEngine;

/// <summary>
/// The level's finish, or its secret exit. levelNumber uses EndLevelScreen's encoding: 1.1 to 1.9,
/// 1.01 for level 10.
/// </summary>
public class LevelFinished : MonoBehaviour {

	/// <summary>
	/// True while a night level is loaded.
	/// </summary>
	public static bool NightLevel;

	public float levelNumber;
	public bool secretExit;
	public bool nightLevel;

	void Awake () {
		NightLevel = nightLevel;
	}

	void OnDisable () {
		NightLevel = false;
	}

	void OnTriggerEnter2D(Collider2D c) {
		if(c.tag == "Player") {
			EndLevelScreen.LevelEnded = levelNumber;
			EndLevelScreen.SecretFinish = secretExit;
			GameManager.Instance.levelFinished = true;
		}
	}
}
