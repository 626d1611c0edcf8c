using System;
using UnityEngine;
[Serializable]
public class musicToggle : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void MusicMute ()
	{
		// Flips the mute flag each call, so repeated calls alternate.
		if (this.audio.mute)
			this.audio.mute = false;
		else
			this.audio.mute = true;
	}
	
	public virtual void Pause ()
	{
		// Zero timeScale freezes time-scaled updates and physics; Resume restores normal speed
		// with 1.
		Time.timeScale = 0;
		Debug.Log ("Game paused.");
	}
	
	public virtual void Resume ()
	{
		Time.timeScale = 1;
		Debug.Log ("Game resumed.");
	}
	
	public virtual void Main ()
	{
	}
	
}
