/*
 * Drives the first room and the kitchen through scripted waits and pointer drags, then checks
 * parents, positions, sprite alpha and sound until each level reaches its level-select box. Two
 * static helpers load a scene and run its basket phase, so the full-play tests and the release
 * test start from the same state. Each full test then goes on in that scene and ends with a brush
 * pass and NextOpens.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Level 1, the first room (scene 2), and level 3, the kitchen (scene 4).
/// </summary>
public class RoomTests : HostTest
{
    /// <summary>
    /// Loads scene 2, drops all nine wrappers at one point and waits 3 seconds, so later steps see
    /// the state after the drops settle.
    /// </summary>
    static void FirstRoomWrappers()
    {
        Play("scene 2\nwait 0.6");
        for (int i = 1; i <= 9; i++)
            Drag("Wrap" + i, -3.8f, -2.85f);
        Play("wait 3");
    }

    /// <summary>
    /// Same start for scene 4, plus eight objects dropped at a second point after the wait; the
    /// kitchen test expects 9 and 8 children in the two baskets.
    /// </summary>
    static void KitchenBaskets()
    {
        Play("scene 4\nwait 1.5");
        for (int i = 1; i <= 9; i++)
            Drag("Wrap" + i, -3.8f, -2.85f);
        Play("wait 3");
        for (int i = 1; i <= 8; i++)
            Drag("Obj" + i, -3.04f, -2.35f);
        Play("wait 4");
    }

    [Fact]
    public void FirstRoomPlaysFromBasketsAndBrushToLevelSelect()
    {
        FirstRoomWrappers();
        Assert.Equal(9, At("Baskit").childCount);
        Assert.Equal(new Vector3(-3.583171f, -1.54785f, 0), At("Baskit2").position);
        // The drop point is Baskit2's asserted position, rounded, so each object lands on the
        // second basket.
        for (int i = 1; i <= 8; i++)
            Drag("Obj" + i, -3.58f, -1.55f);
        Assert.Equal(8, At("Baskit2").childCount);
        Play("wait 3\ndown Brush");
        Assert.Equal(1f, Sprite("Arrow7").color.a);
        Assert.True(GameObject.Find("Brush").GetComponent<AudioSource>().isPlaying);
        Play("up");
        Brush("Brush", "Dust", 1, 7);
        Assert.Equal(7, At("AllDusts").childCount);
        NextOpens("Box2");
    }

    [Fact]
    public void KitchenPlaysFromBasketsDoorsAndBrushToLevelSelect()
    {
        KitchenBaskets();
        Assert.Equal(9, At("Baskit").childCount);
        Assert.Equal(8, At("Baskit2").childCount);
        Assert.Equal(new Vector3(-2.11176f, -2.12f, 0), At("Door1").position);
        // Each door goes onto its matching frame; the eight placed doors are then expected under
        // Bg.
        for (int i = 1; i <= 8; i++)
            DragOnto("Door" + i, "DoorSet" + i);
        Assert.Equal(8, At("Bg").childCount);
        Assert.Equal(1f, Sprite("DoorSet8").color.a);
        Play("wait 2");
        Brush("Brush", "Dust", 1, 8);
        Assert.Equal(8, At("DD").childCount);
        NextOpens("Box4");
    }

    [Fact]
    public void AnItemOutsideItsBasketOrFrameGoesBackOnRelease()
    {
        FirstRoomWrappers();
        // An object over the wrappers' basket, parked at the bottom edge, is not caught.
        Play("down Obj1\nmove -1.5 1.4 10\nmove -1.5 -3 20\nmove -3.8 -3.2 20");
        Assert.Null(At("Obj1").parent);
        Assert.Equal(9, At("Baskit").childCount);
        Play("up");
        // After release Obj1 is expected at its start point, not where it was let go.
        Assert.Equal(new Vector3(-3.85f, 1.4f, 0), At("Obj1").position);

        KitchenBaskets();
        Play("down Door1");
        // Holding a door shows its frame at about 0.48 alpha, compared to 2 decimals; a release
        // away from it sets the alpha back to 0.
        Assert.Equal(0.48f, Sprite("DoorSet1").color.a, 2);
        Play("move -3.45 0.6 20\nup");
        Assert.Equal(new Vector3(-2.11176f, -2.12f, 0), At("Door1").position);
        Assert.Equal(0f, Sprite("DoorSet1").color.a);
        // The door passed over Dust8's rectangle; only the brush cleans.
        Assert.Equal(1f, Sprite("Dust8").color.a);
        Assert.Equal(0, At("Bg").childCount);
    }
}
