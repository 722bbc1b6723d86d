/*
 * One object plays two clips once, then survives scene changes until a scene named Level1 through
 * Level18 is loaded, at which point it destroys itself. Two button handlers toggle music and sound
 * muting, and each shows or hides an indicator object.
 */
using UnityEngine;

public class MusicandSound : MonoBehaviour {

	/// <summary>
	/// Both flags start true to match the unmuted volumes. They are held only in this instance and
	/// are not saved.
	/// </summary>
	bool MusicPlaying = true;
	bool SoundPlaying = true;

	public AudioClip music;
	public AudioClip sound;

	public GameObject noSound;
	public GameObject noMusic;

	// Use this for initialization
	void Start () {

		// Both clips play at a 0.1 volume scale through the AudioSource on this same object. That
		// source must exist or GetComponent returns null here.
		GetComponent<AudioSource> ().PlayOneShot (music, 0.1f);
		GetComponent<AudioSource> ().PlayOneShot (sound, 0.1f);

		// This keeps the object alive across scene loads until Update sees a level scene.
		DontDestroyOnLoad (gameObject);

	}


	void Update () {
		// This check runs every frame and compares exact scene names, so any scene named otherwise
		// keeps the object alive.
		if (Application.loadedLevelName == "Level1"
			|| Application.loadedLevelName == "Level2"
			|| Application.loadedLevelName == "Level3"
			|| Application.loadedLevelName == "Level4"
			|| Application.loadedLevelName == "Level5"
			|| Application.loadedLevelName == "Level6"
			|| Application.loadedLevelName == "Level7"
			|| Application.loadedLevelName == "Level8"
			|| Application.loadedLevelName == "Level9"
			|| Application.loadedLevelName == "Level10"
			|| Application.loadedLevelName == "Level11"
			|| Application.loadedLevelName == "Level12"
			|| Application.loadedLevelName == "Level13"
			|| Application.loadedLevelName == "Level14"
			|| Application.loadedLevelName == "Level15"
			|| Application.loadedLevelName == "Level16"
			|| Application.loadedLevelName == "Level17"
			|| Application.loadedLevelName == "Level18") {
		
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// Music mutes this object's AudioSource, which plays the menu clips; sound sets the global
	/// AudioListener volume, so muting sound silences everything.
	/// </summary>
	public void musicPlay(){
		if (MusicPlaying) {
			// Setting volume to 0 on this source also silences the one-shot clips it is playing.
			GetComponent<AudioSource> ().volume = 0;
			MusicPlaying = false;
			noMusic.SetActive (true);
		} else {
			GetComponent<AudioSource> ().volume = 1;
			MusicPlaying = true;
			noMusic.SetActive (false);
		}
	}

	public void soundPlay(){
		if (SoundPlaying) {
			// AudioListener.volume is global, so it affects every audio source in the scene.
			AudioListener.volume = 0;
			SoundPlaying = false;
			noSound.SetActive (true);
		} else {
			AudioListener.volume = 1;
			SoundPlaying = true;
			noSound.SetActive (false);
		}
	}
}
