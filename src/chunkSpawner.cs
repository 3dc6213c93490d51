/*
 * Fills space with stars and asteroids in square chunks around this object. Start centres the
 * shared spawn window on the player and scatters two batches around the spawner. Update watches
 * this object's position and, within 5 units of a window edge, spawns a strip just beyond that
 * edge and slides the window one spawnRange that way. Each Spawn raises the shared despawn flag,
 * which lets objects outside the new window remove themselves.
 */
using System;
using UnityEngine;

[Serializable]
public class chunkSpawner : MonoBehaviour
{
	public GameObject PlayerObject;

	public GameObject AsteroidParent;

	public GameObject StarParent;

	public GameObject[] Stars = new GameObject[2];

	public GameObject[] Asteroids = new GameObject[3];

	private player playerScript;

	[NonSerialized]
	public static float spawnRange = 20f;

	public Vector3 temp;

	private int state;

	private UnityEngine.Random rand;

	public virtual void Start()
	{
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
		// The window starts 2 × spawnRange wide and centred on the player; a player at x 0 gives
		// (−20, 20).
		player.spawnRangeX = new Vector2(PlayerObject.transform.position.x - spawnRange, PlayerObject.transform.position.x + spawnRange);
		player.spawnRangeY = new Vector2(PlayerObject.transform.position.y - spawnRange, PlayerObject.transform.position.y + spawnRange);
		// Direction 3 scatters around this object, so these two calls place 400 stars and 80
		// asteroids in total.
		Spawn(3);
		Spawn(3);
	}

	public virtual void Update()
	{
		// Example with window (−20, 20): past x 15 the new objects land at x 20 to 40, then the
		// window becomes (0, 40).
		if (transform.position.x > player.spawnRangeX.y - 5f)
		{
			// state picks the side and must be set before Spawn reads it: 1 spawns past the max
			// edge, 0 past the min edge.
			state = 1;
			Spawn(0);
			player.spawnRangeX.x += spawnRange;
			player.spawnRangeX.y += spawnRange;
		}
		if (transform.position.x < player.spawnRangeX.x + 5f)
		{
			state = 0;
			Spawn(0);
			player.spawnRangeX.x -= spawnRange;
			player.spawnRangeX.y -= spawnRange;
		}
		if (transform.position.y > player.spawnRangeY.y - 5f)
		{
			state = 1;
			Spawn(1);
			player.spawnRangeY.x += spawnRange;
			player.spawnRangeY.y += spawnRange;
		}
		if (transform.position.y < player.spawnRangeY.x + 5f)
		{
			state = 0;
			Spawn(1);
			player.spawnRangeY.x -= spawnRange;
			player.spawnRangeY.y -= spawnRange;
		}
	}

	public virtual void Spawn(int direction)
	{
		int index = 0;
		GameObject spawned = null;
		// With spawnRange 20 this gives 200 stars and 40 asteroids: the loop runs until both
		// counts reach zero, so it makes 200 passes and stops adding asteroids after the first 40.
		int starCount = (int)(spawnRange * 10f);
		int asteroidCount = (int)(spawnRange * 2f);
		player.despawn = 1;
		for (; starCount > 0 || asteroidCount > 0; starCount--, asteroidCount--)
		{
			// Direction 1 places a band above or below the window along Y, and direction 0 a band
			// to the left or right along X; the other coordinate spreads up to spawnRange either
			// side of this object.
			if (direction == 1)
			{
				if (state == 0)
				{
					temp = new Vector3(transform.position.x + UnityEngine.Random.Range(spawnRange, -spawnRange), player.spawnRangeY.x - UnityEngine.Random.Range(0f, spawnRange), 0f);
				}
				if (state == 1)
				{
					temp = new Vector3(transform.position.x + UnityEngine.Random.Range(spawnRange, -spawnRange), player.spawnRangeY.y + UnityEngine.Random.Range(0f, spawnRange), 0f);
				}
			}
			if (direction == 0)
			{
				if (state == 0)
				{
					temp = new Vector3(player.spawnRangeX.x - UnityEngine.Random.Range(0f, spawnRange), transform.position.y + UnityEngine.Random.Range(spawnRange, -spawnRange), 0f);
				}
				if (state == 1)
				{
					temp = new Vector3(player.spawnRangeX.y + UnityEngine.Random.Range(0f, spawnRange), transform.position.y + UnityEngine.Random.Range(spawnRange, -spawnRange), 0f);
				}
			}
			if (direction == 3)
			{
				temp = new Vector3(transform.position.x + UnityEngine.Random.Range(-spawnRange, spawnRange), transform.position.y + UnityEngine.Random.Range(spawnRange, -spawnRange), 0f);
			}
			// Integer Range excludes its max, so the index is 0 or 1 for the two star prefabs and
			// 0 to 2 for the three asteroids.
			index = UnityEngine.Random.Range(0, 2);
			if (starCount > 0)
			{
				spawned = Instantiate(Stars[index], temp, Quaternion.identity);
				spawned.transform.parent = StarParent.transform;
			}
			index = UnityEngine.Random.Range(0, 3);
			if (asteroidCount > 0)
			{
				spawned = Instantiate(Asteroids[index], temp, Quaternion.identity);
				spawned.transform.parent = AsteroidParent.transform;
			}
		}
	}
}
