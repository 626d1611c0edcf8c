/*
 * Gives the musicToggle component overridable Start and Main methods that do nothing.
 */
using System;
using UnityEngine;
public partial class musicToggle : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
