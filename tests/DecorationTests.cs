using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Level 6, the decoration (scene 7), and the effect scripts.
/// </summary>
public class DecorationTests : HostTest
{
    static void Press(string button, int times)
    {
        for (int i = 0; i < times; i++)
            Play($"down {button}\nup");
    }

    [Fact]
    public void DecorationCyclesEachPartRoundAndTheEndButtonsLeadOn()
    {
        Play("scene 7\nwait 1.8");
        Assert.Equal(-2.689548f, At("Btn7").position.y, 3);
        Press("Btn4", 5);
        Assert.Equal("Parda2", Sprite("Crtn1").spriteName);
        Press("Btn1", 6);
        Assert.Equal("Floor2", Sprite("Floor").spriteName);
        Press("Btn5", 1);
        Assert.Equal("Celling2", Sprite("Bg").spriteName);
        Play("wait 1.3\ndown NextBtn\nup\nwait 2.5");
        Assert.Equal(-3.91f, At("Btn7").position.y, 3);
        Assert.Equal(new Vector3(-1.4f, -2.24198f, 0), At("HomeBtn").position);
        Assert.True(GameObject.Find("Task").GetComponent<ParticleSystem>().isPlaying);
        Assert.Contains("TsAdsManager.RateUs", Printed("down RateBtn\nup"));

        GameManager.Instance.Level5 = true;
        Play("down ReplayBtn\nup\nwait 0.1");
        Assert.Equal(1, Scene);
        Assert.False(GameObject.Find("Box2").GetComponent<tk2dButton>().enabled);
        Play("scene 7\nwait 1.8");
        Press("Btn2", 1);
        Play("wait 1.3\ndown NextBtn\nup\nwait 2.5\ndown HomeBtn\nup");
        Assert.Equal(0, Scene);
        Assert.True(GameManager.Instance.Level1);
    }

    /// <summary>
    /// The least and greatest values that read gives over three seconds, sampled every frame.
    /// </summary>
    static float[] Range(Func<float> read)
    {
        float[] range = { float.MaxValue, float.MinValue };
        for (int i = 0; i < 180; i++)
        {
            Play("wait 0.0167");
            range[0] = Math.Min(range[0], read());
            range[1] = Math.Max(range[1], read());
        }
        return range;
    }

    [Fact]
    public void EachEffectMovesItsObject()
    {
        Play("wait 4");
        float[] swing = Range(() => At("PlayBtn").eulerAngles.z);
        Assert.Equal(-5f, swing[0], 1);
        Assert.Equal(5f, swing[1], 1);
        float[] blink = Range(() => Sprite("Star").color.a);
        Assert.Equal(new[] { 0f, 1f }, blink);

        Play("scene 1");
        float[] bob = Range(() => At("DownArrow").position.y);
        Assert.Equal(2.2f, bob[0], 2);
        Assert.Equal(2.4f, bob[1], 2);
        float[] slide = Range(() => At("LeftArrow").position.x);
        Assert.Equal(4.3f, slide[0], 2);
        Assert.Equal(4.5f, slide[1], 2);

        Play("scene 5");
        float[] pulse = Range(() => At("Arrow").localScale.x);
        Assert.Equal(0.98f, pulse[0], 2);
        Assert.Equal(1f, pulse[1], 2);
    }
}
