/*
 * Empty component with no behaviour beyond being attached to objects.
 */
using System;
using UnityEngine;

[Serializable]
public class nodesList : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
