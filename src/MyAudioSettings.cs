/*
 * Keeps the sound-effect and music switches as statics, 1 for on and 0 for off. Start loads each
 * from PlayerPrefs, or seeds PlayerPrefs with the default of 1 if no value is saved. It then
 * applies the music setting through PlaySound.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyAudioSettings : MonoBehaviour {

	public static int background=1;
	public static int soundEffects=1;

	void Start () {

		if (PlayerPrefs.HasKey ("SFX")) {
				soundEffects = PlayerPrefs.GetInt ("SFX");
		} else {
				PlayerPrefs.SetInt ("SFX", soundEffects);
		}

		if (PlayerPrefs.HasKey ("BackgroundSound")) {

				background = PlayerPrefs.GetInt ("BackgroundSound");
		} else {
				PlayerPrefs.SetInt ("BackgroundSound", background);
		}
		PlaySound.BgMusicCheck ();
		PlaySound.audioEffect.mute = false;
	}

	public static int ToggleSaveSoundEffectsSettings()
	{
		// "1 - x" flips 1 to 0 and 0 to 1. The new value is saved and returned.
		PlayerPrefs.SetInt ("SFX",1-soundEffects);
		PlayerPrefs.Save ();
		soundEffects = 1-soundEffects;
		return PlayerPrefs.GetInt ("SFX");
	}

	public static int ToggleSaveBackgroundSoundSettings()
	{
		PlayerPrefs.SetInt ("BackgroundSound",1-background);
		PlayerPrefs.Save ();
		background =1-background;
		return PlayerPrefs.GetInt ("BackgroundSound");
	}
}
