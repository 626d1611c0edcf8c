/*
 * Plays one named clip on the attached legacy Animation component for idle, walk, pick-up or
 * death, switching to that clip.
 */
using System;
using UnityEngine;

[Serializable]
public class player_playAnim : MonoBehaviour
{
	public virtual void play_idle()
	{
		animation.Play("CRT1_Anims_idle");
	}

	public virtual void play_walk()
	{
		animation.Play("CRT1_Anims_walk");
	}

	public virtual void play_pickUp()
	{
		animation.Play("CRT1_Anims_pickUp");
	}

	public virtual void play_death()
	{
		animation.Play("CRT1_Anims_death");
	}
}
