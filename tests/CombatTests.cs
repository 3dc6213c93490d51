/*
 * Drives combat through the host's commands and checks it by counting named objects: firing spawns
 * shots, a shot entering an asteroid breaks it into pieces, dust and one ore, a ship part picks
 * the ore up, an asteroid touching the pod ends the game, and short-lived particles fade. Mine
 * sets up most of the later checks by holding Fire1 for one frame and then reporting a single
 * blast entering a small asteroid.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : Play
{
    /// <summary>
    /// Total ore clones over all nine ore kinds; after Mine there is exactly one, of a kind the
    /// test does not know in advance.
    /// </summary>
    static int OreClones() => ores.Sum(ore => Count(ore + "Ore(Clone)"));

    // Fires one volley and shoots a small asteroid with the single blast.
    static void Mine()
    {
        Run("axis Fire1 1", "frames 1", "axis Fire1 0", "enter smallAsteroid(Clone) singleBlast(Clone)");
    }

    [Fact]
    public void FireSpawnsTheThreeShotsAtTheFireRateWithTheirTrails()
    {
        Run("axis Fire1 1", "frames 2");
        foreach (string shot in new[] { "singleBlast(Clone)", "dualBlast(Clone)", "smallMissile(Clone)" })
        {
            Assert.Equal(1, Count(shot));
            Assert.Equal(10f, Body(shot).velocity.y);
        }
        Assert.Equal(15, Count("energyDust(Clone)"));
        // With Fire1 still held, a second dual blast appears within these 60 frames (1.2 s at 0.02
        // s a frame); after release, 60 more frames add none and the first two are still alive.
        Run("frames 60");
        Assert.Equal(2, Count("dualBlast(Clone)"));
        Assert.True(Count("energyTrail(Clone)") > 0);
        Run("axis Fire1 0", "frames 60");
        Assert.Equal(2, Count("dualBlast(Clone)"));
    }

    [Fact]
    public void AShotDropsOneOreAndBreaksTheAsteroidAndPiecesBreakAgain()
    {
        int asteroids = Count("smallAsteroid(Clone)");
        Mine();
        Assert.Equal(asteroids - 1, Count("smallAsteroid(Clone)"));
        Assert.Equal(1, OreClones());
        Assert.InRange(Count("asteroidPieceSmall1(Clone)"), 3, 8);
        // One break leaves 51 dust; breaking a piece with a dual blast adds 16 more, giving 67.
        Assert.Equal(51, Count("dust(Clone)"));
        Assert.Equal(0, Count("singleBlast(Clone)"));

        int pieces = Count("asteroidPieceSmall1(Clone)");
        Run("enter asteroidPieceSmall1(Clone) dualBlast(Clone)");
        Assert.Equal(pieces - 1, Count("asteroidPieceSmall1(Clone)"));
        Assert.Equal(67, Count("dust(Clone)"));
    }

    [Fact]
    public void OnlyAProjectileOrAShipPartBreaksAnAsteroid()
    {
        int asteroids = Count("smallAsteroid(Clone)");
        // Two asteroids touching is not a hit: nothing is destroyed and no ore or dust appears.
        Run("enter smallAsteroid(Clone) mediumAsteroid(Clone)", "frames 1");
        Assert.Equal(asteroids, Count("smallAsteroid(Clone)"));
        Assert.Equal(0, OreClones() + Count("dust(Clone)"));
    }

    [Fact]
    public void AShipPartCollectsOreByItsName()
    {
        Mine();
        string ore = ores.First(name => Count(name + "Ore(Clone)") == 1);
        Run("enter AcornPod " + ore + "Ore(Clone)");
        Assert.Equal(0, OreClones());
        Assert.Equal(1, (int)Ore(ore).GetValue(null));
        Assert.Equal(1, ores.Sum(name => (int)Ore(name).GetValue(null)));
    }

    [Fact]
    public void AnAsteroidExplodesTheShipAndTheGameResets()
    {
        // Values set before the crash show the reset: Kascade, ore and bonuses go back at once,
        // before any restart, and Speed reads 1 rather than the 2 a fresh pod reports.
        player.Kascade = 999;
        player.Copper = 3;
        player.SpeedBonus = 2;
        Run("enter smallAsteroid(Clone) AcornPod", "frames 1");
        Assert.Equal(0, Count("AcornPod"));
        Assert.True(Count("shipParticle(Clone)") > 200);
        Assert.Equal("", Run("hud"));
        Assert.Equal((250, 0, 1, 0), (player.Kascade, player.Copper, player.Speed, player.SpeedBonus));

        Run("click menuButton", "click restartButton", "frames 1");
        Assert.Contains("171,575 250\n", Run("hud"));
    }

    [Fact]
    public void ParticlesArePushedAndSpunByTagAndTheShortLivedGo()
    {
        int large = Count("largeAsteroid(Clone)");
        Run("frames 10");
        // The constructor's frame plus these 10 make 11 frames, one particleDust per large
        // asteroid each frame.
        Assert.Equal(11 * large, Count("particleDust(Clone)"));
        Mine();
        Run("frames 1");
        Rigidbody2D piece = Body("asteroidPieceSmall1(Clone)");
        Assert.True(((Vector3)piece.velocity).magnitude > 0f && piece.angularVelocity != 0f);
        Run("frames 260");
        Assert.Equal(0, Count("dust(Clone)"));
        Assert.True(Count("asteroidPieceSmall1(Clone)") > 0);
        // About 273 frames have run by now, yet particleDust holds between 100 and 101 per large
        // asteroid, so each lasts about 100 frames; the dust is gone while pieces remain.
        Assert.InRange(Count("particleDust(Clone)"), 100 * large, 101 * large);
    }
}
