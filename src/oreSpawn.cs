/*
 * When a Projectile-tagged collider enters this object's trigger, one ore is dropped at this
 * position with a random z rotation, and a weighted roll chooses its kind. This object itself
 * stays in place.
 */
using System;
using UnityEngine;

[Serializable]
public class oreSpawn : MonoBehaviour
{
	public GameObject copperOre;

	public GameObject silverOre;

	public GameObject goldOre;

	public GameObject diamondOre;

	public GameObject uraniumOre;

	public GameObject siliconOre;

	public GameObject crystalOre;

	public GameObject magnesiumOre;

	public GameObject fluoriteOre;

	private UnityEngine.Random rand;

	public virtual void OnTriggerEnter2D(Collider2D temp)
	{
		if (temp.gameObject.tag == "Projectile")
		{
			// The float roll runs from 1 to 100 with both ends included, and the bands below are
			// disjoint and cover all of it, so each hit drops exactly one ore. Band widths out of
			// 99 are: copper 39, silver 20, gold 12, diamond 9, uranium 8, silicon 5, crystal 3,
			// magnesium 2, fluorite 1. For example, a roll of 75 drops diamond.
			float roll = UnityEngine.Random.Range(1f, 100f);
			if (roll <= 40f)
			{
				Instantiate(copperOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 40f && roll <= 60f)
			{
				Instantiate(silverOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 60f && roll <= 72f)
			{
				Instantiate(goldOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 72f && roll <= 81f)
			{
				Instantiate(diamondOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 81f && roll <= 89f)
			{
				Instantiate(uraniumOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 89f && roll <= 94f)
			{
				Instantiate(siliconOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 94f && roll <= 97f)
			{
				Instantiate(crystalOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 97f && roll <= 99f)
			{
				Instantiate(magnesiumOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 99f && roll <= 100f)
			{
				Instantiate(fluoriteOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
		}
	}
}
