/*
 * Adds two audio sources for two clips on awake and starts the first at once. The second plays
 * only when play_music2 is called.
 */
using System;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour
{
	public AudioClip sfxMusic1;

	public AudioClip sfxMusic2;

	private AudioSource audioMusic1;

	private AudioSource audioMusic2;

	public virtual AudioSource AddAudio(AudioClip clip)
	{
		AudioSource audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.clip = clip;
		// Non-looping, so each track stops after one play-through.
		audioSource.loop = false;
		audioSource.playOnAwake = false;
		audioSource.volume = 1f;
		return audioSource;
	}

	public virtual void Awake()
	{
		if (audioMusic1 == null)
		{
			audioMusic1 = AddAudio(sfxMusic1);
		}
		if (audioMusic2 == null)
		{
			audioMusic2 = AddAudio(sfxMusic2);
		}
		play_music1();
	}

	public virtual void play_music1()
	{
		audioMusic1.Play();
	}

	public virtual void play_music2()
	{
		audioMusic2.Play();
	}
}
