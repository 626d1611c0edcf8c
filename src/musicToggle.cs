/*
 * Button handlers that toggle mute on the attached audio source, and pause or resume by setting
 * the global time scale to 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public partial class musicToggle : MonoBehaviour
{
	public bool mute;

	public virtual void MusicMute()
	{
		if (audio.mute)
		{
			audio.mute = false;
		}
		else
		{
			audio.mute = true;
		}
	}

	public virtual void Pause()
	{
		Time.timeScale = 0f;
		Debug.Log("Game paused.");
	}

	public virtual void Resume()
	{
		Time.timeScale = 1f;
		Debug.Log("Game resumed.");
	}
}
