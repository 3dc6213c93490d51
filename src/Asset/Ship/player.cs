/*
 * Holds the ship's stats, Kascade balance and nine ore counts as static fields that the movement,
 * pickup, spawning and store scripts read and write directly, so the whole scene shares one set of
 * values. Each frame Update rebuilds every total field as base plus bonus, and OnGUI draws those
 * totals, the balance and the ore counts at fixed screen positions. OnDestroy puts the stats back
 * to their starting values and, when persistance is 1, also clears purchases and currency. The
 * despawn flag is cleared here every frame and raised by the chunk spawner.
 */
using System;
using UnityEngine;

[Serializable]
public class player : MonoBehaviour
{
	[NonSerialized]
	public static int Shield;

	[NonSerialized]
	public static int Hull;

	[NonSerialized]
	public static int ShieldBonus;

	[NonSerialized]
	public static int HullBonus;

	[NonSerialized]
	public static int HealthBonus;

	[NonSerialized]
	public static int SpeedBonus;

	[NonSerialized]
	public static int AttackBonus;

	[NonSerialized]
	public static int MobilityBonus;

	[NonSerialized]
	public static int CargoBonus;

	[NonSerialized]
	public static int FireRateBonus;

	/// <summary>
	/// Base stat defaults; OnDestroy restores these same numbers, so both places must change
	/// together.
	/// </summary>
	[NonSerialized]
	public static int Health = 100;

	[NonSerialized]
	public static int Speed = 1;

	[NonSerialized]
	public static int Attack = 1;

	[NonSerialized]
	public static int Mobility = 1;

	[NonSerialized]
	public static int Cargo = 5;

	[NonSerialized]
	public static int FireRate = 1;

	/// <summary>
	/// Computed once at type initialisation from the defaults above (for example totalHealth = 100
	/// + 0 = 100) and then kept current by Update, so a read before the first Update sees these
	/// starting sums.
	/// </summary>
	[NonSerialized]
	public static int totalHealth = Health + HealthBonus;

	[NonSerialized]
	public static int totalShield = Shield + ShieldBonus;

	[NonSerialized]
	public static int totalAttack = Attack + AttackBonus;

	[NonSerialized]
	public static int totalMobility = Mobility + MobilityBonus;

	[NonSerialized]
	public static int totalHull = Hull + HullBonus;

	[NonSerialized]
	public static int totalSpeed = Speed + SpeedBonus;

	[NonSerialized]
	public static int totalCargo = Cargo + CargoBonus;

	[NonSerialized]
	public static int totalFireRate = FireRate + FireRateBonus;

	/// <summary>
	/// Spendable balance: it starts at 250, the level purchase takes 5000 or 10000 from it, and
	/// OnDestroy restores 250 when persistance is 1.
	/// </summary>
	[NonSerialized]
	public static int Kascade = 250;

	[NonSerialized]
	public static int Copper = 0;

	[NonSerialized]
	public static int Silver = 0;

	[NonSerialized]
	public static int Gold = 0;

	[NonSerialized]
	public static int Diamond = 0;

	[NonSerialized]
	public static int Uranium = 0;

	[NonSerialized]
	public static int Silicon = 0;

	[NonSerialized]
	public static int Crystal = 0;

	[NonSerialized]
	public static int Magnesium = 0;

	[NonSerialized]
	public static int Fluorite = 0;

	/// <summary>
	/// selectedLevel holds 1, 2 or 3; the two bought fields are 0/1 flags that the store checks
	/// before it lets a level be picked without paying.
	/// </summary>
	[NonSerialized]
	public static int selectedLevel = 1;

	[NonSerialized]
	public static int level2Bought = 0;

	[NonSerialized]
	public static int level3Bought = 0;

	/// <summary>
	/// When 1, OnDestroy also wipes purchases and currency; any other value carries them over to
	/// the next player instance.
	/// </summary>
	[NonSerialized]
	public static int persistance = 1;

	private Rigidbody2D TempRB;

	/// <summary>
	/// Per-frame flag: Spawn sets it to 1, Update here sets it back to 0, and objects with
	/// despawnRange remove themselves only while it is 1.
	/// </summary>
	[NonSerialized]
	public static int despawn;

	/// <summary>
	/// Written by the movement script with the ship's z rotation whenever full forward thrust is
	/// applied.
	/// </summary>
	[NonSerialized]
	public static float playerDirection;

	[NonSerialized]
	public static Vector2 speedVector;

	/// <summary>
	/// Current spawn window as (min, max) along X and Y; the chunk spawner slides it by spawnRange
	/// as the spawner nears an edge, and objects outside it are removed after a spawn.
	/// </summary>
	[NonSerialized]
	public static Vector2 spawnRangeX;

	[NonSerialized]
	public static Vector2 spawnRangeY;

	public virtual void Start()
	{
		TempRB = (Rigidbody2D)GetComponent(typeof(Rigidbody2D));
	}

	public virtual void Update()
	{
		// Cleared first so that a despawn sweep happens only in frames where Spawn ran.
		despawn = 0;
		// The totals are rebuilt every frame, so a changed base or bonus shows up on the next
		// Update; for example Speed 2 after a pod adds one, plus SpeedBonus 0, gives totalSpeed 2.
		totalHealth = Health + HealthBonus;
		totalShield = Shield + ShieldBonus;
		totalAttack = Attack + AttackBonus;
		totalMobility = Mobility + MobilityBonus;
		totalHull = Hull + HullBonus;
		totalSpeed = Speed + SpeedBonus;
		totalCargo = Cargo + CargoBonus;
		totalFireRate = FireRate + FireRateBonus;
	}

	public virtual void OnDestroy()
	{
		// Base stats and bonuses always return to the same defaults the fields start with.
		Shield = 0;
		Hull = 0;
		Health = 100;
		Speed = 1;
		Attack = 1;
		Mobility = 1;
		Cargo = 5;
		FireRate = 1;
		ShieldBonus = 0;
		HullBonus = 0;
		HealthBonus = 0;
		SpeedBonus = 0;
		AttackBonus = 0;
		MobilityBonus = 0;
		CargoBonus = 0;
		FireRateBonus = 0;
		if (persistance == 1)
		{
			level2Bought = 0;
			level3Bought = 0;
			Kascade = 250;
			Copper = 0;
			Silver = 0;
			Gold = 0;
			Diamond = 0;
			Uranium = 0;
			Silicon = 0;
			Crystal = 0;
			Magnesium = 0;
			Fluorite = 0;
		}
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(725f, 279f, 725f, 279f), "" + totalHealth);
		GUI.Label(new Rect(725f, 293f, 725f, 293f), "" + totalShield);
		GUI.Label(new Rect(725f, 307f, 725f, 307f), "" + totalAttack);
		GUI.Label(new Rect(725f, 321f, 725f, 321f), "" + totalMobility);
		GUI.Label(new Rect(725f, 349f, 725f, 349f), "" + totalHull);
		GUI.Label(new Rect(725f, 363f, 725f, 363f), "" + totalSpeed);
		GUI.Label(new Rect(725f, 377f, 725f, 377f), "" + totalCargo);
		GUI.Label(new Rect(725f, 391f, 725f, 391f), "" + totalFireRate);
		// The balance label moves 7 pixels left for each extra digit so its right edge stays put:
		// 250 has three digits and is drawn at x 171, while 5000 is drawn at 164. A value of
		// 10,000,000 or more matches no branch and is not drawn.
		if (Kascade < 10)
		{
			GUI.Label(new Rect(185f, 575f, 185f, 575f), "" + Kascade);
		}
		if (Kascade >= 10 && Kascade < 100)
		{
			GUI.Label(new Rect(178f, 575f, 178f, 575f), "" + Kascade);
		}
		if (Kascade >= 100 && Kascade < 1000)
		{
			GUI.Label(new Rect(171f, 575f, 171f, 575f), "" + Kascade);
		}
		if (Kascade >= 1000 && Kascade < 10000)
		{
			GUI.Label(new Rect(164f, 575f, 164f, 575f), "" + Kascade);
		}
		if (Kascade >= 10000 && Kascade < 100000)
		{
			GUI.Label(new Rect(157f, 575f, 157f, 575f), "" + Kascade);
		}
		if (Kascade >= 100000 && Kascade < 1000000)
		{
			GUI.Label(new Rect(150f, 575f, 150f, 575f), "" + Kascade);
		}
		if (Kascade >= 1000000 && Kascade < 10000000)
		{
			GUI.Label(new Rect(143f, 575f, 143f, 575f), "" + Kascade);
		}
		// Ore counts below 10 get a leading zero so each shows at least two digits; for example 7
		// is drawn as "07".
		if (Copper < 10)
		{
			GUI.Label(new Rect(468f, 534f, 468f, 534f), "0" + Copper);
		}
		if (Copper >= 10)
		{
			GUI.Label(new Rect(468f, 534f, 468f, 534f), "" + Copper);
		}
		if (Silver < 10)
		{
			GUI.Label(new Rect(468f, 547f, 468f, 547f), "0" + Silver);
		}
		if (Silver >= 10)
		{
			GUI.Label(new Rect(468f, 547f, 468f, 547f), "" + Silver);
		}
		if (Gold < 10)
		{
			GUI.Label(new Rect(468f, 560f, 468f, 560f), "0" + Gold);
		}
		if (Gold >= 10)
		{
			GUI.Label(new Rect(468f, 560f, 468f, 560f), "" + Gold);
		}
		if (Diamond < 10)
		{
			GUI.Label(new Rect(468f, 573f, 468f, 573f), "0" + Diamond);
		}
		if (Diamond >= 10)
		{
			GUI.Label(new Rect(468f, 573f, 468f, 573f), "" + Diamond);
		}
		if (Uranium < 10)
		{
			GUI.Label(new Rect(560f, 521f, 560f, 521f), "0" + Uranium);
		}
		if (Uranium >= 10)
		{
			GUI.Label(new Rect(560f, 521f, 560f, 521f), "" + Uranium);
		}
		if (Silicon < 10)
		{
			GUI.Label(new Rect(560f, 534f, 560f, 534f), "0" + Silicon);
		}
		if (Silicon >= 10)
		{
			GUI.Label(new Rect(560f, 534f, 560f, 534f), "" + Silicon);
		}
		if (Crystal < 10)
		{
			GUI.Label(new Rect(560f, 547f, 560f, 534f), "0" + Crystal);
		}
		if (Crystal >= 10)
		{
			GUI.Label(new Rect(560f, 547f, 560f, 534f), "" + Crystal);
		}
		if (Magnesium < 10)
		{
			GUI.Label(new Rect(560f, 560f, 560f, 560f), "0" + Magnesium);
		}
		if (Magnesium >= 10)
		{
			GUI.Label(new Rect(560f, 560f, 560f, 560f), "" + Magnesium);
		}
		if (Fluorite < 10)
		{
			GUI.Label(new Rect(560f, 573f, 560f, 573f), "0" + Fluorite);
		}
		if (Fluorite >= 10)
		{
			GUI.Label(new Rect(560f, 573f, 560f, 573f), "" + Fluorite);
		}
	}
}
