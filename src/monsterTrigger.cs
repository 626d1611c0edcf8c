/*
 * An object named miniRex entering the trigger sends activateMonster to each aMonsters entry;
 * robotSounds answers with beeps.
 */
using System;
using UnityEngine;

[Serializable]
public class monsterTrigger : MonoBehaviour
{
	public GameObject[] aMonsters;

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "miniRex")
		{
			print("player hit monster trigger");
			for (int i = 0; i < aMonsters.Length; i++)
			{
				aMonsters[i].SendMessage("activateMonster");
			}
		}
	}
}
