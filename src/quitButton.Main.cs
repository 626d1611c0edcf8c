/*
 * Gives the quitButton component an overridable Main method that does nothing.
 */
using System;
using UnityEngine;
public partial class quitButton : MonoBehaviour
{
	public virtual void Main ()
	{
	}
	
}
