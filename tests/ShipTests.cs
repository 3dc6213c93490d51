/*
 * Tests ship control and display: Vertical pushes the parent body along its up direction,
 * Horizontal turns it, the HUD prints its labels by position and text, and the pod builds three
 * edges under ShipParts placed around itself.
 */
using UnityEngine;
using Xunit;

public class ShipTests : Play
{
    [Fact]
    public void VerticalThrustsAlongUpAndHorizontalTurnsAboutThePod()
    {
        Run("axis Vertical 1", "frames 100");
        float[] ship = Show("PlayerParent");
        Assert.True(ship[2] > 0f && ship[5] > 0f);
        // Thrust straight up keeps x at exactly 0, and the player's speedVector follows the body's
        // velocity.
        Assert.Equal(0f, ship[1]);
        Assert.Equal(ship[5], player.speedVector.y, 3);
        Assert.Equal(0.2f, Body("PlayerParent").drag);

        Run("axis Vertical 0", "axis Horizontal 1", "frames 10");
        // Ten frames of Horizontal 1 leave the heading at 340, and the pod stays level with its
        // parent.
        Assert.Equal(340f, Show("PlayerParent")[3], 2);
        Assert.Equal(Show("PlayerParent")[2], Show("AcornPod")[2], 3);
    }

    [Fact]
    public void HudPrintsTotalsKascadeAndOre()
    {
        string hud = Run("hud");
        Assert.Contains("725,321 2\n", hud);
        Assert.Contains("725,363 2\n", hud);
        Assert.Contains("171,575 250\n", hud);
        Assert.Contains("468,534 00\n", hud);

        player.AttackBonus = 2;
        player.Kascade = 12345;
        player.Fluorite = 12;
        Run("frames 1");
        hud = Run("hud");
        Assert.Contains("725,307 3\n", hud);
        // Kascade's label starts 14 further left for 12345 than for 250, 7 per added digit.
        Assert.Contains("157,575 12345\n", hud);
        Assert.Contains("560,573 12\n", hud);
        Assert.Equal(18, hud.Split('\n').Length - 1);
    }

    [Fact]
    public void AcornPodBuildsThreeEdgesThatLeaveWithThePlayer()
    {
        Assert.Equal(2, player.Speed);
        Assert.Equal(2, player.Mobility);
        Assert.Equal(3, Count("shipEdge(Clone)"));
        GameObject edge = GameObject.Find("shipEdge(Clone)");
        Assert.Equal("ShipParts", edge.transform.parent.name);

        // A ship that starts away from the origin gets its edges about the pod, the bottom one under it.
        Game.Load();
        // Moving the parent before the first frame checks that edges are placed around the pod,
        // not at the origin.
        GameObject.Find("PlayerParent").transform.position = new Vector3(3f, 0f, 0f);
        Run("frames 1");
        Assert.All(Engine.FindAll("shipEdge(Clone)"), e => Assert.Equal(3f, e.transform.position.x, 0.1f));
        edge = GameObject.Find("shipEdge(Clone)");

        Object.Destroy(GameObject.Find("AcornPod"));
        Run("frames 2");
        // Once the pod is destroyed the edges lose their shipPart component yet stay in the scene.
        Assert.Null(edge.GetComponent(typeof(shipPart)));
        Assert.Equal(3, Count("shipEdge(Clone)"));
    }
}
