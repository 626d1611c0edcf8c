using System;
using UnityEngine;
[Serializable]
public class quitButton : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Quit ()
	{
		// Log runs after quit request; in the editor Quit does nothing.
		Application.Quit ();
		Debug.Log ("quit game.");
	}
	
	public virtual void Main ()
	{
	}
	
}
