/*
 * Handles clicks on store tab buttons and level buttons. A tab click writes a code to the static
 * buttonPressed, which every instance sees. While that code is set, each instance's Update runs
 * resetMenus, which hides that button's own highlight and menu and shows them again only on the
 * button whose name matches the code. Level buttons select a level already bought and move the
 * indicator to themselves, or open the buy panel when it is not bought.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class storeMenuButtons : MonoBehaviour
{
	public GameObject PlayerObject;

	private player playerScript;

	public GameObject localButtonActiveObject;

	public GameObject localMenuObject;

	public GameObject localLevelBuyObject;

	public GameObject levelIndicatorObject;

	[NonSerialized]
	public static int buttonPressed;

	public virtual void Update()
	{
		if (buttonPressed != 0)
		{
			StartCoroutine(resetMenus());
		}
	}

	public virtual void OnMouseDown()
	{
		if (name == "weaponShopButton")
		{
			buttonPressed = 1;
		}
		if (name == "itemShopButton")
		{
			buttonPressed = 2;
		}
		if (name == "shipUpgradesButton")
		{
			buttonPressed = 3;
		}
		if (name == "shipCustomizationButton")
		{
			buttonPressed = 4;
		}
		// Level 1 is always selectable; levels 2 and 3 are selectable only when their bought flag
		// is 1, and a 0 shows the purchase panel instead.
		if (name == "level1Button")
		{
			player.selectedLevel = 1;
			levelIndicatorObject.transform.position = transform.position;
		}
		else if (name == "level2Button")
		{
			if (player.level2Bought == 1)
			{
				player.selectedLevel = 2;
				levelIndicatorObject.transform.position = transform.position;
			}
			else if (player.level2Bought == 0)
			{
				localLevelBuyObject.SetActive(true);
			}
		}
		else if (name == "level3Button")
		{
			if (player.level3Bought == 1)
			{
				player.selectedLevel = 3;
				levelIndicatorObject.transform.position = transform.position;
			}
			else if (player.level3Bought == 0)
			{
				localLevelBuyObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Code before the first yield runs at once inside StartCoroutine, so hiding and showing again
	/// happen in the same frame. Only the matching button yields, and it clears the code one frame
	/// later, which gives the other buttons' Update a chance to see it and hide their menus.
	/// </summary>
	public virtual IEnumerator resetMenus()
	{
		if (localButtonActiveObject != null)
		{
			localButtonActiveObject.SetActive(false);
		}
		if (localMenuObject != null)
		{
			localMenuObject.SetActive(false);
		}
		if ((buttonPressed == 1 && name == "weaponShopButton") || (buttonPressed == 2 && name == "itemShopButton") || (buttonPressed == 3 && name == "shipUpgradesButton") || (buttonPressed == 4 && name == "shipCustomizationButton"))
		{
			localButtonActiveObject.SetActive(true);
			if (localMenuObject != null)
			{
				localMenuObject.SetActive(true);
			}
			yield return null;
			buttonPressed = 0;
		}
	}
}
