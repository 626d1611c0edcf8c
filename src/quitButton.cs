/*
 * Quit handler that closes the application and logs the request.
 */
using System;
using UnityEngine;

[Serializable]
public partial class quitButton : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Quit()
	{
		Application.Quit();
		Debug.Log("quit game.");
	}
}
