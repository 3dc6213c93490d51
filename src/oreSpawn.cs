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
			float roll = UnityEngine.Random.Range(1f, 100f);
			if (roll <= 40f)
			{
				UnityEngine.Object.Instantiate(copperOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 40f && roll <= 60f)
			{
				UnityEngine.Object.Instantiate(silverOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 60f && roll <= 72f)
			{
				UnityEngine.Object.Instantiate(goldOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 72f && roll <= 81f)
			{
				UnityEngine.Object.Instantiate(diamondOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 81f && roll <= 89f)
			{
				UnityEngine.Object.Instantiate(uraniumOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 89f && roll <= 94f)
			{
				UnityEngine.Object.Instantiate(siliconOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 94f && roll <= 97f)
			{
				UnityEngine.Object.Instantiate(crystalOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 97f && roll <= 99f)
			{
				UnityEngine.Object.Instantiate(magnesiumOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 99f && roll <= 100f)
			{
				UnityEngine.Object.Instantiate(fluoriteOre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
		}
	}
}
