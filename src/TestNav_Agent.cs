using System;
using UnityEngine;

[Serializable]
public class TestNav_Agent : MonoBehaviour
{
	public Transform goCurrentDestination;

	public virtual void Start()
	{
		// Requires a NavMeshAgent and an assigned destination, else this throws.
		// The destination is set once; later moves of the target are not followed.
		GetComponent<NavMeshAgent>().SetDestination(goCurrentDestination.position);
	}

	public virtual void Update()
	{
	}
}
