/*
 * Destroys its own GameObject once it lies outside the shared spawn window, but only in a frame
 * where a spawn has raised the despawn flag.
 */
using System;
using UnityEngine;

[Serializable]
public class despawnRange : MonoBehaviour
{
	public GameObject PlayerObject;

	private player playerScript;

	public virtual void Start()
	{
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
	}

	public virtual void Update()
	{
		if (player.despawn == 1 && (transform.position.x > player.spawnRangeX.y || transform.position.x < player.spawnRangeX.x || transform.position.y > player.spawnRangeY.y || transform.position.y < player.spawnRangeY.x))
		{
			Destroy(gameObject);
		}
	}
}
