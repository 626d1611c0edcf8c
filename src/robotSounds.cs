/*
 * Builds three non-looping audio sources on awake, one each for beeps, death and a single beep. It
 * then starts a repeating chain that plays the single beep at random 8 to 20 second gaps.
 * activateMonster, the message monsterTrigger sends, plays the beeps clip.
 */
using System;
using UnityEngine;

[Serializable]
public class robotSounds : MonoBehaviour
{
	public AudioClip sfxDeath;

	public AudioClip sfxBeeps;

	public AudioClip sfxBeep;

	private AudioSource audioBeeps;

	private AudioSource audioDeath;

	private AudioSource audioBeep;

	public virtual AudioSource AddAudio(AudioClip clip)
	{
		AudioSource audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.volume = 1f;
		return audioSource;
	}

	public virtual void Awake()
	{
		if (audioBeeps == null)
		{
			audioBeeps = AddAudio(sfxBeeps);
		}
		if (audioDeath == null)
		{
			audioDeath = AddAudio(sfxDeath);
		}
		if (audioBeep == null)
		{
			audioBeep = AddAudio(sfxBeep);
		}
		startRandomsounds();
	}

	public virtual void play_beeps()
	{
		audioBeeps.Play();
	}

	public virtual void activateMonster()
	{
		play_beeps();
	}

	public virtual void play_death()
	{
		audioDeath.Play();
	}

	public virtual void startRandomsounds()
	{
		float delay = UnityEngine.Random.Range(8f,20f);
		Invoke("play_beep", delay);
	}

	public virtual void play_beep()
	{
		// Scheduling the next beep before playing this one keeps the chain running indefinitely.
		startRandomsounds();
		audioBeep.Play();
	}
}
