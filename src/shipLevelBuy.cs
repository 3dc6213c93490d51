/*
 * Runs the short purchase window for a locked level. While it is active, a timer bar grows and the
 * window closes itself after maxBuyTime seconds; a click on it spends Kascade to unlock and select
 * level 2 or 3.
 */
using System;
using UnityEngine;

[Serializable]
public class shipLevelBuy : MonoBehaviour
{
	public GameObject PlayerObject;

	private player playerScript;

	public GameObject localShipLevelLocked;

	public GameObject levelIndicatorObject;

	public GameObject localLevelBuyPeriod;

	private int maxBuyTime = 3;

	private float buyTime;

	private float scaleFactor;

	public virtual void Start()
	{
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
	}

	public virtual void Update()
	{
		localLevelBuyPeriod.SetActive(true);
		buyTime += Time.deltaTime;
		// The bar's X scale grows from 0 to 15 over the window; 1.5 s of 3 gives 7.5.
		scaleFactor = buyTime / maxBuyTime * 15f;
		localLevelBuyPeriod.transform.localScale = new Vector3(scaleFactor, 1f, 1f);
		if (buyTime > maxBuyTime)
		{
			buyTime = 0f;
			localLevelBuyPeriod.SetActive(false);
			gameObject.SetActive(false);
		}
	}

	public virtual void OnMouseDown()
	{
		if (name == "level2Buy")
		{
			if (player.Kascade >= 5000)
			{
				player.Kascade -= 5000;
				player.selectedLevel = 2;
				player.level2Bought = 1;
			}
			else
			{
				// Without enough balance the click returns early, leaving the panel and bar open
				// until the timer closes them.
				return;
			}
		}
		if (name == "level3Buy")
		{
			if (player.Kascade >= 10000)
			{
				player.Kascade -= 10000;
				player.selectedLevel = 3;
				player.level3Bought = 1;
			}
			else
			{
				return;
			}
		}
		// An object with any other name skips both price checks and goes straight to these closing
		// steps.
		levelIndicatorObject.transform.position = transform.position;
		localShipLevelLocked.SetActive(false);
		localLevelBuyPeriod.SetActive(false);
		gameObject.SetActive(false);
	}
}
