using UnityEngine;

/// <summary>
/// Holds the one AudioSource that plays music across scenes.
/// </summary>
public class MusicManager : MonoBehaviour {

	public static AudioSource audioSource;

	void Awake () {
		audioSource = GetComponent<AudioSource>();
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Leaves the music playing when it already plays this clip.
	/// </summary>
	public static void ChangeMusic(AudioClip clip) {
		if(audioSource == null || (audioSource.clip == clip && audioSource.isPlaying)) {
			return;
		}
		audioSource.clip = clip;
		audioSource.Play();
	}
}
