/*
 * Picks background music through the static MusicManager each time this component is enabled. The
 * whole part of the scene's LevelFinished levelNumber chooses title or world music. A pending
 * secret-level flag, and after it the end-game scene, override that choice, because each later
 * ChangeMusic call wins.
 */
using UnityEngine;

public class LevelMusic : MonoBehaviour {
	
	
	public AudioClip TitleMusic;
	public AudioClip World1Music;
	public AudioClip World2Music;
	public AudioClip World3Music;
	public AudioClip SecretLevelMusic;
	public AudioClip EndGameMusic;
	float worldNum;
	
	void OnEnable() {
		SetMusic();
	}
	
	public void SetMusic() {
		AudioSource source = FindObjectOfType<AudioSource>();
		if(FindObjectOfType<LevelFinished>() != null) {
			worldNum = FindObjectOfType<LevelFinished>().levelNumber;
			worldNum = Mathf.Floor(worldNum);
		}
		// worldNum keeps its previous value when no LevelFinished exists, starting at 0, which
		// selects the title music. Example: levelNumber 2.4 floors to 2, giving World2Music.
		if(worldNum == 0) {
			MusicManager.ChangeMusic(TitleMusic);
			if(MusicManager.audioSource != null) {
				MusicManager.audioSource.volume = 0.6f;
			}
		}
		else if(worldNum == 1) {
			MusicManager.ChangeMusic(World1Music);
			MusicManager.audioSource.volume = 0.8f;
		}
		else if(worldNum == 2) {
			MusicManager.ChangeMusic(World2Music);
			MusicManager.audioSource.volume = 0.8f;
		}
		else if(worldNum == 3) {
			MusicManager.ChangeMusic(World3Music);
			MusicManager.audioSource.volume = 0.8f;
		}
		
		if(SceneNameTest.instance != null) {
			if(SceneNameTest.instance.SecretLevel) {
				MusicManager.ChangeMusic(SecretLevelMusic);
				MusicManager.audioSource.volume = 0.8f;
				SceneNameTest.instance.SecretLevel = false;
			}
		}
		if(Application.loadedLevelName == "EndGameScene") {
			MusicManager.ChangeMusic(EndGameMusic);
			MusicManager.audioSource.volume = 0.8f;
		}
	}
}
