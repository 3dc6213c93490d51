/*
 * Handles a piece of the ship. At start, a part named AcornPod raises base Speed and Mobility by
 * one and places three edge objects around itself under the ShipParts object. When an Ore-tagged
 * collider enters its trigger, the matching ore count goes up by one and the ore is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class shipPart : MonoBehaviour
{
	public GameObject PlayerObject;

	private player playerScript;

	public GameObject shipEdgeObject;

	private GameObject shipPartsParent;

	private Vector3 tempVector;

	private GameObject tempObject;

	public virtual void Start()
	{
		shipPartsParent = GameObject.Find("ShipParts");
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
		tempVector = transform.position;
		if (name == "AcornPod")
		{
			player.Speed++;
			player.Mobility++;
			// The offsets walk the position to the left side (x − 0.087, turned 90°), then the
			// right side (x + 0.087, turned −90°), then back to centre and down (y − 0.087, turned
			// 180°).
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0f, 0f, 90f), shipPartsParent.transform);
			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0f, 0f, -90f), shipPartsParent.transform);
			tempVector.x -= 0.087f;
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0f, 0f, 180f), shipPartsParent.transform);
		}
	}

	public virtual void Update()
	{
		if (PlayerObject == null)
		{
			// Destroy(this) removes only this component, not its GameObject.
			Destroy(this);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D temp)
	{
		if (temp.gameObject.tag == "Ore")
		{
			if (temp.gameObject.name == "copperOre(Clone)")
			{
				player.Copper++;
			}
			if (temp.gameObject.name == "silverOre(Clone)")
			{
				player.Silver++;
			}
			if (temp.gameObject.name == "goldOre(Clone)")
			{
				player.Gold++;
			}
			if (temp.gameObject.name == "diamondOre(Clone)")
			{
				player.Diamond++;
			}
			if (temp.gameObject.name == "uraniumOre(Clone)")
			{
				player.Uranium++;
			}
			if (temp.gameObject.name == "siliconOre(Clone)")
			{
				player.Silicon++;
			}
			if (temp.gameObject.name == "crystalOre(Clone)")
			{
				player.Crystal++;
			}
			if (temp.gameObject.name == "magnesiumOre(Clone)")
			{
				player.Magnesium++;
			}
			if (temp.gameObject.name == "fluoriteOre(Clone)")
			{
				player.Fluorite++;
			}
			// The ore is destroyed even when its name matches none of the nine, so it disappears
			// without being counted.
			Destroy(temp.gameObject);
		}
	}
}
