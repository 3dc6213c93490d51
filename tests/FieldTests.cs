/*
 * Checks the starting field of 400 stars and 80 asteroids, then flies straight up until the ship
 * passes y 15, after which the spawn range is 0 to 40 and at least 200 stars lie above y 20.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FieldTests : Play
{
    [Fact]
    public void StartSpawnsTheFieldAndNearingItsEdgeSpawnsABandBeyond()
    {
        Assert.Equal(400, Count("star1(Clone)") + Count("star2(Clone)"));
        Assert.Equal(80, Count("smallAsteroid(Clone)") + Count("mediumAsteroid(Clone)") + Count("largeAsteroid(Clone)"));
        Assert.True(Count("star2(Clone)") > 0 && Count("largeAsteroid(Clone)") > 0);

        Run("axis Vertical 1");
        // Show's third value is y; 50 frames pass between checks.
        while (Show("PlayerParent")[2] < 15f)
        {
            Run("frames 50");
        }
        Run("frames 1");
        Assert.Equal(new Vector2(0f, 40f), player.spawnRangeY);
        var stars = Engine.FindAll("star1(Clone)").Concat(Engine.FindAll("star2(Clone)")).Select(star => star.transform.position.y).ToList();
        Assert.All(stars, y => Assert.InRange(y, 0f, 40f));
        Assert.True(stars.Count(y => y > 20f) >= 200);
    }
}
