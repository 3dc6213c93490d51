/*
 * Tests the foundry: docking at its center raises the ship body's drag from 0.2 to 1 and opens its
 * menu, the store opens only once the pod is also inside the inner collider, the rings spin and
 * destroy asteroids, the locator aims at the foundry, and each ore sells at a fixed price per
 * unit.
 */
using UnityEngine;
using Xunit;

public class FoundryTests : Play
{
    [Fact]
    public void DockingSlowsTheShipOpensTheMenuAndTheStoreOnlyInsideTheInnerRing()
    {
        Run("enter AcornPod foundryCenter", "frames 1");
        Assert.Equal(1f, Body("PlayerParent").drag);
        Assert.Equal((1, 0), (Count("foundryMenu"), Count("foundryLocator")));
        Run("click storeButton");
        Assert.Equal(0, Count("store"));
        Run("enter AcornPod foundryInnerCollider", "click storeButton", "click sellOreButton");
        Assert.Equal((1, 1, 1), (Count("store"), Count("storeCloseButton"), Count("foundryOreMenu")));

        Run("exit AcornPod foundryInnerCollider", "exit AcornPod foundryCenter", "frames 1");
        Assert.Equal(0.2f, Body("PlayerParent").drag);
        Assert.Equal((0, 0, 0, 0), (Count("store"), Count("storeCloseButton"), Count("foundryMenu"), Count("foundryOreMenu")));
        Assert.Equal(1, Count("foundryLocator"));
    }

    [Fact]
    public void TheRingsSpinAndDestroyAsteroidsThatTouchThem()
    {
        Run("frames 50");
        // After 50 frames (one second) the first ring's angle lies between 300 and 359, turning
        // the other way from the center's 1 to 60.
        Assert.InRange(Show("foundryRing1")[3], 300f, 359f);
        Assert.InRange(Show("foundryCenter")[3], 1f, 60f);
        int asteroids = Count("smallAsteroid(Clone)");
        Run("enter smallAsteroid(Clone) foundryRing1");
        Assert.Equal(asteroids - 1, Count("smallAsteroid(Clone)"));
    }

    [Fact]
    public void TheLocatorPointsAtTheFoundryAndWaitsInItWhenTheShipIsGone()
    {
        // The heading is 315 at the start; once the pod is gone the locator sits at (10, 10).
        Assert.Equal(315f, Show("foundryLocator")[3], 2);
        Run("enter smallAsteroid(Clone) AcornPod", "frames 1");
        float[] locator = Show("foundryLocator");
        Assert.Equal((10f, 10f), (locator[1], locator[2]));
    }

    [Fact]
    public void OreSellsOneOrAllAtItsPrice()
    {
        // Prices follow the order of ores; they sum to 976, so two of each sold together give
        // 1952.
        int[] prices = { 1, 5, 10, 35, 50, 75, 100, 200, 500 };
        Run("enter AcornPod foundryCenter", "click sellOreButton");
        for (int i = 0; i < ores.Length; i++)
        {
            Ore(ores[i]).SetValue(null, 1);
            player.Kascade = 250;
            // The second click finds no ore left and adds nothing, so Kascade rises by one price
            // only.
            Run("click " + ores[i] + "OneButton", "click " + ores[i] + "OneButton");
            Assert.Equal(250 + prices[i], player.Kascade);
            Assert.Equal(0, (int)Ore(ores[i]).GetValue(null));
            Ore(ores[i]).SetValue(null, 2);
        }
        player.Kascade = 0;
        Run("click sellAllButton");
        Assert.Equal(2 * 976, player.Kascade);
        Assert.Equal(0, player.Copper + player.Magnesium + player.Fluorite);
    }
}
