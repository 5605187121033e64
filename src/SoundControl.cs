/*
 * Creates all the game's audio players once and plays them at the volume stored in preferences.
 * Awake loads each clip from Resources under "Sounds/" and attaches one AudioSource per clip to
 * this GameObject. Only the background music loops, and none start on their own, so sound is heard
 * only through the play methods. Each play method reads CSDL.getIPlayPref(CSDL.sound) at call
 * time, so a change to that setting applies from the next play.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {
	private AudioSource sound1;
	private AudioSource sound2;
	private AudioSource sound3;
	private AudioSource sound4;
	private AudioSource sound5;
	private AudioSource sound6;
	private AudioSource music1;
	
	/// <summary>
	/// Runs in Awake so the sources exist before any other script's Start can call a play method.
	/// </summary>
	void Awake()
	{
		AudioClip audioClip;
		audioClip = (AudioClip)Resources.Load("Sounds/music_nen");
		music1 = AddAudio (audioClip, true, false);
		audioClip = (AudioClip)Resources.Load("Sounds/buttonclick");
		sound2 = AddAudio (audioClip, false, false);
		audioClip = (AudioClip)Resources.Load("Sounds/bowlingmove");
		sound3 = AddAudio (audioClip, false, false);
		audioClip = (AudioClip)Resources.Load("Sounds/pincollider");
		sound4 = AddAudio (audioClip, false, false);
		audioClip = (AudioClip)Resources.Load("Sounds/reloadpin");
		sound5 = AddAudio (audioClip, false, false);
		audioClip = (AudioClip)Resources.Load("Sounds/endgame");
		sound6 = AddAudio (audioClip, false, false);
	}
	
	/// <summary>
	/// Every source lives on the same GameObject, so they share its lifetime.
	/// </summary>
	private AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake) {
		AudioSource newAudio = gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		return newAudio;
	}
	
	public void playnen()
	{
		// The music plays at 0.3 times the stored value: a setting of 1 gives 0.3, and 0 gives
		// silence.
		music1.volume = CSDL.getIPlayPref(CSDL.sound)*0.3f;
		music1.Play();
	}
	
	public void stopnen()
	{
		// The loop restarts at zero volume instead of stopping, so the next playnen call only
		// needs to raise the volume.
		music1.volume = 0;
		music1.Play();
	}
	
	public void playclick()
	{
		sound2.volume = CSDL.getIPlayPref(CSDL.sound);
		sound2.Play();
	}

	public void playbowlingmove()
	{
		// Skipped while already playing, so repeated calls during a roll do not restart the clip.
		if (!sound3.isPlaying)
		{
			sound3.volume = CSDL.getIPlayPref(CSDL.sound)*1.5f;
			sound3.Play();
		}
	}

	public void playpincollider()
	{
		if (!sound4.isPlaying)
		{
			sound4.volume = CSDL.getIPlayPref(CSDL.sound);
			sound4.Play();
		}
	}

	public void playreloadpin()
	{
		sound5.volume = CSDL.getIPlayPref(CSDL.sound);
		sound5.Play();
	}

	public void playEndGame()
	{
		sound6.volume = CSDL.getIPlayPref(CSDL.sound);
		sound6.Play();
	}
}
