using System;
using UnityEngine;

[Serializable]
public class TestNav_Agent : MonoBehaviour
{
	public Transform goCurrentDestination;

	public virtual void Start()
	{
		// Requires a NavMeshAgent and an assigned destination, else this throws.
		NavMeshAgent component = GetComponent<NavMeshAgent>();
		NavMeshAgent navMeshAgent = component;
		Transform transform = goCurrentDestination;
		// The destination is set once; later moves of the target are not followed.
		navMeshAgent.SetDestination(transform.position);
	}

	public virtual void Update()
	{
	}
}
