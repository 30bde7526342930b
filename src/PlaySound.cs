/*
 * Plays the game's music and sound effects. Awake stores the shared AudioSource and this instance
 * in statics, which the static methods and callers such as MyAudioSettings rely on. BgMusicCheck
 * plays or pauses that source according to MyAudioSettings.background, and it runs again on
 * enable. The effect methods play only when MyAudioSettings.soundEffects is 1.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

	public static AudioSource audioEffect;
	public AudioClip buttonClickSound;
	public AudioClip[] deathSound;
	public AudioClip[] crowSound;

	/// <summary>
	/// Starts at 1, so the first PlayDeathSound flips it to 0 and plays deathSound[0]. Later calls
	/// alternate between clips 0 and 1.
	/// </summary>
	static int deathSoundIndex = 1;

	public static PlaySound instance;

	void Awake()
	{
		audioEffect = transform.gameObject.GetComponent<AudioSource>();
		BgMusicCheck ();
		instance = this;
	}


	void OnEnable()
	{
		BgMusicCheck ();
	}

	public static void PlayEffect(AudioSource audioSrc,AudioClip clip,float volume=1)
	{
		if( MyAudioSettings.soundEffects==1)
		{
			audioSrc.PlayOneShot (clip,volume);
		}
	}

	public static void PlayClipAtPoint(AudioClip clip,Vector3 position,float volume=1)
	{
		if (MyAudioSettings.soundEffects == 1) {
			AudioSource.PlayClipAtPoint (clip, position, volume);
		}
	}

	public static void BgMusicCheck()
	{
		if(MyAudioSettings.background==1)
		{
			audioEffect.Play();
		}
		else
		{
			audioEffect.Pause();
		}
	}

	public static void PauseBgMusic()
	{
		audioEffect.Pause ();
	}

	public void PlayButtonSound()
	{
		if (MyAudioSettings.soundEffects == 1) {
			// The volume passed is soundEffects, which is always 1 inside this branch.
			AudioSource.PlayClipAtPoint (buttonClickSound, transform.position, MyAudioSettings.soundEffects);
		}
	}
	public void PlayDeathSound()
	{
		if (MyAudioSettings.soundEffects == 1) {
			deathSoundIndex = 1 - deathSoundIndex;
			AudioSource.PlayClipAtPoint (deathSound [deathSoundIndex], transform.position, MyAudioSettings.soundEffects);
		}
	}
	public void PlayCrowSound_1()
	{
		if (MyAudioSettings.soundEffects == 1) {
			AudioSource.PlayClipAtPoint(crowSound[0],transform.position,MyAudioSettings.soundEffects);
		}
	}
	public void PlayCrowSound_2()
	{
		if (MyAudioSettings.soundEffects == 1) {
			AudioSource.PlayClipAtPoint(crowSound[1],transform.position,MyAudioSettings.soundEffects);
		}
	}
}
