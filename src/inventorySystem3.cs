/*
 * Pickup that adds to a score when the player touches it, then disables and hides itself for 15
 * seconds before reappearing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class inventorySystem3 : MonoBehaviour
{
	public Text scoree;

	/// <summary>
	/// Static, so every pickup adds to one shared count.
	/// </summary>
	[NonSerialized]
	public static int Score;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			Score++; // Score +1
			Debug.Log(Score);
			collider.enabled = false;
			renderer.enabled = false;
			Invoke("reappear", 15f); // reinvokes the cube thing after 15
		}
	}

	public virtual void reappear()
	{
		collider.enabled = true;
		renderer.enabled = true;
	}
}
