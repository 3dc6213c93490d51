// Scene 0 as the game has it, built in code: the ship, the prefabs of the field, the foundry and the menus.
using System.Collections.Generic;
using UnityEngine;

public static class Scene0
{
    /// <summary>
    /// The order matters: ores[i] below is the ore at index i here, so ores[3] becomes diamondOre.
    /// The same names also give the nine ore buttons, such as copperOneButton.
    /// </summary>
    static readonly string[] oreNames = { "copper", "silver", "gold", "diamond", "uranium", "silicon", "crystal", "magnesium", "fluorite" };

    // Prefabs sit under an inactive holder, out of the scene as Unity keeps them: their scripts run only in clones.
    static GameObject prefabs;

    /// <summary>
    /// Game.Load registers this as scene 0's builder. On each load it runs after every scene object
    /// has been removed, so it makes all objects afresh and replaces the prefabs holder.
    /// </summary>
    public static void Build()
    {
        // An inactive holder makes everything under it fail activeInHierarchy. That is how the
        // engine's Live check passes over these scripts and Find passes over these objects.
        prefabs = Make("prefabs", active: false);

        // The ship.
        GameObject playerParent = Make("PlayerParent");
        // PlayerParent carries the ship's Rigidbody2D, which the engine steps each frame after
        // FixedUpdate.
        playerParent.AddComponent<Rigidbody2D>();
        GameObject shipParts = Make("ShipParts", playerParent);
        // AcornPod is the object that every script below receives as PlayerObject.
        GameObject acornPod = Make("AcornPod", shipParts, tag: "shipPart");
        acornPod.AddComponent<Collider2D>();
        acornPod.AddComponent<player>();
        // shipEdge is a prefab, not a scene object, so its shipPart script runs only in its
        // clones. Both shipPart scripts point at AcornPod and at this prefab.
        GameObject shipEdge = Prefab("shipEdge");
        shipEdge.AddComponent<Collider2D>();
        foreach (GameObject part in new[] { acornPod, shipEdge })
        {
            var script = part.AddComponent<shipPart>();
            script.PlayerObject = acornPod;
            script.shipEdgeObject = shipEdge;
        }

        // What asteroids break into and drop, the asteroids and the stars.
        var objectParticles = new GameObject[10];
        var shipParticles = new GameObject[10];
        objectParticles[0] = Particle("dust", "particleDust");
        objectParticles[1] = Particle("asteroidPieceSmall1", "asteroidParticle");
        objectParticles[4] = Particle("asteroidPiece1", "asteroidParticle");
        objectParticles[7] = Particle("asteroidPieceLarge1", "asteroidParticle");
        shipParticles[0] = shipParticles[1] = shipParticles[4] = shipParticles[7] = Particle("shipParticle", "shipParticle");
        var ores = new List<GameObject>();
        foreach (string ore in oreNames)
        {
            ores.Add(Particle(ore + "Ore", "Ore"));
        }
        GameObject[] asteroids = { Prefab("smallAsteroid"), Prefab("mediumAsteroid"), Prefab("largeAsteroid") };
        foreach (GameObject asteroid in asteroids)
        {
            var spawn = asteroid.AddComponent<oreSpawn>();
            spawn.copperOre = ores[0];
            spawn.silverOre = ores[1];
            spawn.goldOre = ores[2];
            spawn.diamondOre = ores[3];
            spawn.uraniumOre = ores[4];
            spawn.siliconOre = ores[5];
            spawn.crystalOre = ores[6];
            spawn.magnesiumOre = ores[7];
            spawn.fluoriteOre = ores[8];
        }
        // The three asteroids and the three asteroid pieces all get the same two particle tables.
        foreach (GameObject breakable in new[] { asteroids[0], asteroids[1], asteroids[2], objectParticles[1], objectParticles[4], objectParticles[7] })
        {
            var destroy = breakable.AddComponent<particleDestroy>();
            destroy.objectParticles = objectParticles;
            destroy.shipParticles = shipParticles;
        }
        // Only the large asteroid gets a dust trail. It uses its own prefab, named particleDust
        // but tagged particleDustLarge, not the dust prefab in slot 0.
        asteroids[2].AddComponent<largeDustTrail>().particleDust = Particle("particleDust", "particleDustLarge");
        GameObject[] stars = { Prefab("star1"), Prefab("star2") };
        // The ores, asteroids and pieces, plus the shots added below, get colliders. Stars join
        // the list only afterwards, so they get despawnRange but no Collider2D.
        var drifting = new List<GameObject>(ores) { asteroids[0], asteroids[1], asteroids[2], objectParticles[1], objectParticles[4], objectParticles[7] };

        // The ship's three weapons and their shots.
        GameObject energyDust = Particle("energyDust", "weaponParticle");
        GameObject energyTrail = Particle("energyTrail", "weaponParticle");
        string[] shots = { "singleBlast", "dualBlast", "smallMissile" };
        for (int i = 0; i < shots.Length; i++)
        {
            // Each shot is tagged Projectile and has the Rigidbody2D that weaponFire gives a
            // velocity once cloned; all shots share the two weapon particles.
            GameObject shot = Prefab(shots[i], "Projectile");
            shot.AddComponent<Rigidbody2D>();
            var trail = shot.AddComponent<weaponParticle>();
            trail.energyDust = energyDust;
            trail.energyTrail = energyTrail;
            drifting.Add(shot);
            // Weapons sit on ShipParts at y 0.1 and x (i - 1) * 0.05, giving -0.05 for
            // singleBlast, 0 for dualBlast and 0.05 for smallMissile. All three are active, each
            // with its own shot prefab.
            var weapon = Make(shots[i] + "Weapon", shipParts, (i - 1) * 0.05f, 0.1f).AddComponent<weaponFire>();
            weapon.PlayerObject = acornPod;
            weapon.projectile = shot;
        }
        foreach (GameObject touching in drifting)
        {
            touching.AddComponent<Collider2D>();
        }
        drifting.AddRange(stars);
        foreach (GameObject despawning in drifting)
        {
            despawning.AddComponent<despawnRange>().PlayerObject = acornPod;
        }

        var movement = playerParent.AddComponent<playerMovement>();
        movement.PlayerObject = acornPod;
        movement.PlayerParent = playerParent;
        // chunkSpawner receives the asteroid and star prefabs and two new root objects to hold
        // what it spawns.
        var spawner = playerParent.AddComponent<chunkSpawner>();
        spawner.PlayerObject = acornPod;
        spawner.AsteroidParent = Make("AsteroidParent");
        spawner.StarParent = Make("StarParent");
        spawner.Stars = stars;
        spawner.Asteroids = asteroids;

        // The grids of the ship's levels.
        GameObject greenGrid = Make("greenGrid", playerParent);
        // Only greenGrid starts active. The level 2 and 3 grids, and the cells under them, stay
        // out of the hierarchy until something activates them.
        GameObject[] levelGrids = { greenGrid, Make("level2Grid", playerParent, active: false), Make("level3Grid", playerParent, active: false) };
        foreach (GameObject grid in levelGrids)
        {
            // Each grid gets one cell just below its center, and that cell's grids script points
            // at greenGrid whichever grid holds it.
            GameObject cell = Make("gridCell", grid, 0f, -0.087f);
            cell.AddComponent<Collider2D>();
            cell.AddComponent<grids>().greenGrid = greenGrid;
        }

        // The foundry and its locator.
        GameObject foundryCenter = Make("foundryCenter", null, 10f, 10f);
        foundryCenter.AddComponent<Rigidbody2D>();
        GameObject foundryInnerCollider = Make("foundryInnerCollider", null, 10f, 10f);
        GameObject ring = Make("foundryRing1", null, 10f, 10f);
        ring.AddComponent<Rigidbody2D>();
        ring.AddComponent<foundryRing1>();
        GameObject foundryOreHolder = Make("foundryOreHolder", null, 10f, 10f);
        // The locator is placed at (0, 0.5) under PlayerParent and knows the foundry center and
        // the ore holder.
        var locator = Make("foundryLocator", playerParent, 0f, 0.5f).AddComponent<foundryLocator>();
        locator.PlayerObject = acornPod;
        locator.centerObject = foundryCenter;
        locator.foundryOreHolderObject = foundryOreHolder;

        // The menus, closed at start.
        GameObject foundryMenu = Make("foundryMenu", active: false);
        GameObject foundryOreMenu = Make("foundryOreMenu", active: false);
        GameObject store = Make("store", active: false);
        GameObject storeCloseButton = Make("storeCloseButton", active: false);
        GameObject largeMenu = Make("largeMenu", active: false);
        GameObject developerMenuIndicator = Make("developerMenuIndicator", active: false);
        GameObject storeButton = Make("storeButton", foundryMenu);
        // The center, the inner collider and the ring all get colliders. Only the center and the
        // inner collider get a foundry script, and both are wired identically.
        foreach (GameObject center in new[] { foundryCenter, foundryInnerCollider, ring })
        {
            center.AddComponent<Collider2D>();
        }
        foreach (GameObject center in new[] { foundryCenter, foundryInnerCollider })
        {
            var script = center.AddComponent<foundry>();
            script.PlayerObject = acornPod;
            script.foundryMenuObject = foundryMenu;
            script.foundryOreMenuObject = foundryOreMenu;
            script.foundryLocatorObject = locator.gameObject;
            script.storeObject = store;
            script.storeButtonObject = storeButton;
        }
        // There are fourteen buttons in all: the five named here plus one per ore, each given the
        // same foundryMenuButtons references.
        var foundryButtons = new List<GameObject> { storeButton, storeCloseButton, Make("sellOreButton", foundryMenu), Make("oreBack", foundryOreMenu), Make("sellAllButton", foundryOreMenu) };
        foreach (string ore in oreNames)
        {
            foundryButtons.Add(Make(ore + "OneButton", foundryOreMenu));
        }
        foreach (GameObject button in foundryButtons)
        {
            var script = button.AddComponent<foundryMenuButtons>();
            script.PlayerObject = acornPod;
            script.foundryOreMenuObject = foundryOreMenu;
            script.storeObject = store;
            script.storeCloseButtonObject = storeCloseButton;
            script.largeMenuObject = largeMenu;
        }

        // The store: four tabs, each with its marker and menu, and the ship levels with their offers.
        GameObject levelIndicator = Make("levelIndicator", store, 1f, 0f);
        string[] tabs = { "weaponShopButton", "itemShopButton", "shipUpgradesButton", "shipCustomizationButton" };
        for (int i = 0; i < tabs.Length; i++)
        {
            // Tab i sits at (i, 2), with its marker on the same spot and its menu at (i, 1), both
            // inactive. All four markers share the name localButtonActive, and all four menus
            // share localMenu.
            var tab = Make(tabs[i], store, i, 2f).AddComponent<storeMenuButtons>();
            tab.PlayerObject = acornPod;
            tab.localButtonActiveObject = Make("localButtonActive", store, i, 2f, active: false);
            tab.localMenuObject = Make("localMenu", store, i, 1f, active: false);
        }
        // The array is indexed by level, so slots 0 and 1 stay null; only levels 2 and 3 get a red
        // lock.
        var shipLevelRed = new GameObject[4];
        for (int level = 1; level <= 3; level++)
        {
            var button = Make("level" + level + "Button", store, level, 0f).AddComponent<storeMenuButtons>();
            button.PlayerObject = acornPod;
            button.levelIndicatorObject = levelIndicator;
            // Level 1 has no offer, so its button's localLevelBuyObject is left unset.
            if (level > 1)
            {
                GameObject buy = Make("level" + level + "Buy", store, level, 0f, active: false);
                var offer = buy.AddComponent<shipLevelBuy>();
                offer.PlayerObject = acornPod;
                // The red marker goes both to the offer and into shipLevelRed, from which
                // developerTraits receives it.
                offer.localShipLevelLocked = shipLevelRed[level] = Make("shipLevel" + level + "Red", store, level, 0f);
                offer.levelIndicatorObject = levelIndicator;
                // The period marker hangs half a unit lower under the inactive offer and starts
                // inactive itself.
                offer.localLevelBuyPeriod = Make("localLevelBuyPeriod", buy, level, -0.5f, active: false);
                button.localLevelBuyObject = buy;
            }
        }

        // The large menu, and developer mode.
        foreach (GameObject button in new[] { Make("menuButton"), Make("closeMenuButton", largeMenu), Make("restartButton", largeMenu), Make("developerMenuButton", largeMenu), developerMenuIndicator })
        {
            var script = button.AddComponent<menuButtons>();
            script.PlayerObject = acornPod;
            script.largeMenuObject = largeMenu;
            script.storeObject = store;
            script.closeStoreButtonObject = storeCloseButton;
            script.developerMenuIndicator = developerMenuIndicator;
        }
        // developerTraits sits on ShipParts and holds the hidden level 2 and 3 grids and their red
        // markers.
        var traits = shipParts.AddComponent<developerTraits>();
        traits.PlayerObject = acornPod;
        traits.level2GridObject = levelGrids[1];
        traits.shipLevel2Red = shipLevelRed[2];
        traits.level3GridObject = levelGrids[2];
        traits.shipLevel3Red = shipLevelRed[3];
        traits.developerMenuIndicator = developerMenuIndicator;
    }

    /// <summary>
    /// Made objects join the scene list in creation order, which is the order GameObject.Find
    /// scans, so among same-named objects the one made first is found. The position is set after
    /// the parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = "Untagged", bool active = true)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent == null ? null : parent.transform;
        made.transform.position = new Vector3(x, y, 0f);
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Every prefab is a child of the inactive holder, so Build must make the holder first.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        return Make(name, prefabs, tag: tag);
    }

    // A prefab pushed and spun by particleMovement.
    static GameObject Particle(string name, string tag)
    {
        GameObject particle = Prefab(name, tag);
        particle.AddComponent<particleMovement>().RB = particle.AddComponent<Rigidbody2D>();
        return particle;
    }
}
