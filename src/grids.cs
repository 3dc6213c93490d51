/*
 * Hides this grid object once a spawned shipEdge clone's collider enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class grids : MonoBehaviour
{
	public GameObject greenGrid;

	public virtual void OnTriggerEnter2D(Collider2D temp)
	{
		// Exact name match, so only Instantiate copies (Unity appends "(Clone)") deactivate it.
		if (temp.gameObject.name == "shipEdge(Clone)")
		{
			gameObject.SetActive(false);
		}
	}
}
