/*
 * Plays the game's sounds through two sources. The level-fail, times-up and level-complete clips
 * share soundSource, and each call swaps in its clip before playing; indicatorSource keeps its own
 * clip and is only started or stopped. MuteSounds covers both sources, while MuteMusic acts on a
 * source the caller passes.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance = null;
	public AudioSource soundSource;
	public AudioSource indicatorSource;
	public AudioClip levelFailClip;
	public AudioClip timesUpClip;
	public AudioClip levelCompleteClip;

	void Awake (){
		if (instance == null) {
			instance = this;
		}
	}
	public void SetLevelFailSound (){
		PlaySound (levelFailClip);
	}
	public void SetTimesUpSound (){
		PlaySound (timesUpClip);
	}
	public void SetLevelCompleteSound (){
		PlaySound (levelCompleteClip);
	}
	void PlaySound (AudioClip clip){
		soundSource.clip = clip;
		soundSource.Play ();
	}
	public void MuteSounds (bool shouldMute){
		soundSource.mute = shouldMute;
		indicatorSource.mute = shouldMute;
	}
	public void MuteMusic (AudioSource music, bool shouldMute){
		music.mute = shouldMute;
	}
	public void PlayIndicatorSound (bool shouldPlay){
		if (shouldPlay) {
			indicatorSource.Play ();
		} else {
			indicatorSource.Stop ();
		}
	}
}
