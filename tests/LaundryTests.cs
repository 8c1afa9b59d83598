using UnityEngine;
using Xunit;

/// <summary>
/// Level 5, the laundry (scene 6).
/// </summary>
public class LaundryTests : HostTest
{
    static void DirtyIn()
    {
        Play("scene 6\nwait 0.1");
        for (int i = 1; i <= 4; i++)
            Drag("Dirty" + i, 0.67f, -0.6f);
    }

    [Fact]
    public void LaundryPlaysFromMachineAndBasketToLevelSelect()
    {
        DirtyIn();
        Assert.Equal(4, At("Washing").childCount);
        Assert.Equal(0f, Sprite("Dirty4").color.a);
        Drag("Surf", 2f, 1.4f);
        Assert.Equal(new Vector3(2.468513f, 1.364846f, 0), At("Surf").position);
        Play("wait 3");
        Assert.True(GameManager.Instance.cloth);
        for (int i = 1; i <= 4; i++)
            Drag("Cloth" + i, 2.9f, -2f);
        Assert.Equal(new Vector3(2.91798f, -2.5f, 0), At("Cloth4").position);
        Assert.False(GameManager.Instance.cloth);
        NextOpens("Box6");
    }

    [Fact]
    public void WhatMissesGoesBackAndOnlyTheCurrentClothMoves()
    {
        Play("scene 6\nwait 0.1\ndown Dirty1");
        Assert.Equal(1f, Sprite("Arrow").color.a);
        Play("move -2 -2 10\nup");
        Assert.Equal(new Vector3(-4.2f, 2.4f, 0), At("Dirty1").position);
        Assert.Equal(0f, Sprite("Arrow").color.a);

        DirtyIn();
        Drag("Surf", -2f, -2f);
        Assert.Equal(new Vector3(3.79f, -0.5f, 0), At("Surf").position);
        Drag("Surf", 2f, 1.4f);
        Play("wait 3");
        Drag("Cloth2", 2.9f, -2f);
        Assert.Equal(new Vector3(-2f, -2.4f, 0), At("Cloth2").position);
        Drag("Cloth1", 0.5f, -2.5f);
        Assert.Equal(new Vector3(-0.9f, -2.4f, 0), At("Cloth1").position);
        Assert.Equal(1, GameManager.Instance.cloths);
    }
}
