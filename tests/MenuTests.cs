/*
 * Walks the store and menu buttons by clicks: the store needs both the foundry center and the
 * inner collider entered, its tabs leave one local menu shown, levels are either selected or
 * offered to buy for three seconds, the large menu closes the store and can restart the game,
 * developer mode survives one restart, and ship edges hide grid cells.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    static void OpenStore()
    {
        Run("enter AcornPod foundryCenter", "enter AcornPod foundryInnerCollider", "click storeButton");
    }

    [Fact]
    public void TheStoreClosesAndItsTabsShowOneMenuAtATime()
    {
        OpenStore();
        Run("click weaponShopButton", "frames 2", "click shipCustomizationButton", "frames 2");
        // After switching tabs one localMenu and one localButtonActive remain, both at x 3.
        Assert.Equal((1, 3f), ((int)Show("localMenu")[0], Show("localMenu")[1]));
        Assert.Equal((1, 3f), ((int)Show("localButtonActive")[0], Show("localButtonActive")[1]));
        Run("click storeCloseButton");
        Assert.Equal((0, 0), (Count("store"), Count("storeCloseButton")));

        // Leaving the inner collider closes a store that was open.
        Run("click storeButton", "exit AcornPod foundryInnerCollider", "frames 1");
        Assert.Equal((0, 0), (Count("store"), Count("storeCloseButton")));
    }

    [Fact]
    public void LevelsAreSelectedOrOfferedForThreeSecondsAndBoughtWithKascade()
    {
        OpenStore();
        // 75 frames are 1.5 s of the three-second offer.
        Run("click level2Button", "frames 75");
        Assert.Equal(7.5f, GameObject.Find("localLevelBuyPeriod").transform.localScale.x, 1);
        // 250 Kascade is short of the price, so the offer stays and nothing is spent.
        Run("click level2Buy");
        Assert.Equal((1, 250), (Count("level2Buy"), player.Kascade));

        player.Kascade = 6000;
        Run("click level2Buy");
        // 6000 less the 1000 left gives a price of 5000 for level 2, the same gap seen between
        // 150250 and 145250 in developer mode.
        Assert.Equal((0, 0, 1000, 2), (Count("level2Buy"), Count("shipLevel2Red"), player.Kascade, player.selectedLevel));
        Assert.Equal(2f, Show("levelIndicator")[1]);
        Run("click level1Button");
        Assert.Equal((1, 1f), (player.selectedLevel, Show("levelIndicator")[1]));
        Run("click level2Button");
        Assert.Equal((2, 2f, 0), (player.selectedLevel, Show("levelIndicator")[1], Count("level2Buy")));

        // 145 frames (2.9 s) keep the offer; 10 more pass three seconds and remove it.
        Run("click level3Button", "frames 145");
        Assert.Equal(1, Count("level3Buy"));
        Run("frames 10");
        Assert.Equal(0, Count("level3Buy"));
    }

    [Fact]
    public void TheMenuOpensClosesAndRestarts()
    {
        OpenStore();
        Run("click menuButton");
        Assert.Equal((1, 0, 0), (Count("largeMenu"), Count("store"), Count("storeCloseButton")));
        Run("click menuButton");
        Assert.Equal(0, Count("largeMenu"));
        Run("click menuButton", "click closeMenuButton");
        Assert.Equal(0, Count("largeMenu"));

        GameObject ship = GameObject.Find("AcornPod");
        player.Kascade = 10;
        Run("click menuButton", "click restartButton", "frames 1");
        // Restart replaces the pod: the old reference compares as null and a new AcornPod exists
        // with three fresh edges.
        Assert.True(ship == null && GameObject.Find("AcornPod") != null);
        Assert.Equal((250, 3), (player.Kascade, Count("shipEdge(Clone)")));
    }

    [Fact]
    public void DeveloperModeKeepsKascadeAndLevelsOverARestartUntilTheIndicatorEndsIt()
    {
        Run("click menuButton", "click developerMenuButton");
        // 150250 is the normal start of 250 plus 150000.
        Assert.Equal((150250, 1), (player.Kascade, Count("developerMenuIndicator")));
        OpenStore();
        Run("click level2Button", "frames 1", "click level2Buy", "click menuButton", "click restartButton", "frames 1");
        Assert.Equal((145250, 1, 0, 1), (player.Kascade, Count("level2Grid"), Count("shipLevel2Red"), Count("developerMenuIndicator")));

        // Clicking the indicator ends developer mode and zeroes Kascade; the next restart then
        // drops the bought level and its grid.
        Run("click developerMenuIndicator");
        Assert.Equal((0, 0), (player.Kascade, Count("developerMenuIndicator")));
        Run("click menuButton", "click restartButton", "frames 1");
        Assert.Equal((250, 0, 0), (player.Kascade, player.level2Bought, Count("level2Grid")));
    }

    [Fact]
    public void AShipEdgeHidesTheGridCellItTouches()
    {
        // The pod touching a cell leaves it counted; only a shipEdge clone hides it.
        Run("enter gridCell AcornPod");
        Assert.Equal(1, Count("gridCell"));
        Run("enter gridCell shipEdge(Clone)");
        Assert.Equal(0, Count("gridCell"));
    }
}
