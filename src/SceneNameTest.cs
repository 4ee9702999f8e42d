using UnityEngine;

/// <summary>
/// One in each level scene: the level's name and where EndLevelScreen goes after it.
/// </summary>
public class SceneNameTest : MonoBehaviour {

	public static SceneNameTest instance;

	public string SceneName;
	public string NextLevel;
	public string AlternateNextLevel;
	/// <summary>
	/// Set on secret levels; LevelMusic plays the secret track and clears it.
	/// </summary>
	public bool SecretLevel;

	void Awake () {
		instance = this;
	}
}
