using UnityEngine;
using Xunit;

/// <summary>
/// Level 2, the bathroom (scene 3), and level 4, the shop (scene 5).
/// </summary>
public class WashTests : HostTest
{
    static readonly float[] WallDusts = { -1.115f, -1.165f, 0.5955f, -0.001f, 3.3815f, -1.365f, -0.308f, -1.219f, 3.8295f, -2.502f, 4.274f, -1.5555f, -1.067f, -0.2195f, 1.634f, -1.0015f };
    static readonly float[] OutlineArrows = { 1.26615f, 0.5007471f, 1.393856f, 1.093965f, -1.244385f, 1.079116f, -1.967884f, 1.079116f, -1.235572f, 0.4542992f, -4.572326f, 0.9125656f };

    /// <summary>
    /// Holds the soap and moves it back and forth across each dust, strokes times.
    /// </summary>
    static void Scrub(int strokes, params float[] points)
    {
        Play("down Soap");
        for (int i = 0; i < points.Length; i += 2)
        {
            Play($"move {points[i]} {points[i + 1]} 10");
            for (int k = 0; k < strokes; k++)
                Play($"move {points[i] - 0.25f} {points[i + 1]} 15\nmove {points[i] + 0.25f} {points[i + 1]} 15");
        }
        Play("up");
    }

    [Fact]
    public void BathroomPlaysFromItemsBrushAndSoapToLevelSelect()
    {
        Play("scene 3\nwait 0.1\ndown Viper\nmove 2 0 10");
        Assert.Equal(new Vector3(2, 0, 0), At("Viper").position);
        Assert.True(GameObject.Find("Viper").GetComponent<AudioSource>().isPlaying);
        Play("up");
        Assert.Equal(new Vector3(4.2f, 2.6f, 0), At("Viper").position);

        for (int i = 1; i <= 6; i++)
            Drag("ItemS" + i, -4f + 1.6f * (i - 1), 1.2f);
        Assert.Equal(6, At("Bg").childCount);
        Assert.Equal(1f, Sprite("Item6").color.a);
        Play("wait 1.5");
        Brush("Brush", WallDusts);
        Assert.Equal(8, At("DD").childCount);

        // Held still, the soap does not scrub.
        Play("wait 2.5\ndown Soap\nmove -0.2775 -2.2405 10");
        Assert.True(GameObject.Find("Bubble").GetComponent<ParticleSystem>().isPlaying);
        float alpha = Sprite("Dust1").color.a;
        Play("wait 1\nup");
        Assert.Equal(alpha, Sprite("Dust1").color.a);
        Scrub(1, -0.2775f, -2.2405f, 1.1775f, -2.6905f, 2.6015f, -2.607f, -1.7f, -2.588f);
        Assert.Equal(12, At("DD").childCount);
        Assert.True(At("RemBubble").childCount > 0);
        NextOpens("Box3");
    }

    [Fact]
    public void AnItemReleasedAwayFromItsOutlineGoesBack()
    {
        Play("scene 3\nwait 0.1\ndown ItemS1");
        Assert.Equal(0.48f, Sprite("Item1").color.a, 2);
        Play("move -3.4 2.6 10\nmove -3.4 1.2 20\nup");
        Assert.Equal(new Vector3(-4.4f, 2.6f, 0), At("ItemS1").position);
        Assert.Equal(0f, Sprite("Item1").color.a);
        Assert.Equal(0, At("Bg").childCount);
    }

    [Fact]
    public void ShopPlaysFromItemsSoapAndBrushToLevelSelect()
    {
        Play("scene 5\nwait 0.1\ndown LrgItem1");
        Assert.Equal(new Vector3(OutlineArrows[0], OutlineArrows[1], 0), At("Arrow").position);
        Assert.Equal(1f, Sprite("Arrow").color.a);
        Play("up");
        Assert.Equal(0f, Sprite("Arrow").color.a);
        for (int i = 1; i <= 6; i++)
            Drag("LrgItem" + i, OutlineArrows[2 * i - 2], OutlineArrows[2 * i - 1] - 0.5f);
        Assert.Equal(6, At("Bg").childCount);
        Play("wait 1.5");
        Scrub(9, -2.01f, -2.13f, 1.715f, -1.71f, 0.17f, -2.77f);
        Assert.Equal(3, At("DD").childCount);
        Play("wait 2.5");
        Brush("Brush", -1.025f, -1.47f, 0.427f, -1.441f, 3.2185f, -2.7165f);
        Assert.Equal(6, At("DD").childCount);
        NextOpens("Box5");
    }
}
