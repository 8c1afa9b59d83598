/*
 * Plays the bathroom and the shop with scripted drags, a brush and a soap, checking positions,
 * alpha, child counts, sound and particles until each level reaches its level-select box. Scrub
 * rubs the soap across a run of dusts and is shared by both full-play tests. The two short tests
 * check that a misplaced item returns on release and that pressing NextBtn early leaves the scene
 * unchanged.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Level 2, the bathroom (scene 3), and level 4, the shop (scene 5).
/// </summary>
public class WashTests : HostTest
{
    /// <summary>
    /// Holds the soap and moves it back and forth across each dust, first to last, strokes times.
    /// </summary>
    static void Scrub(int strokes, int first, int last)
    {
        Play("down Soap");
        for (int i = first; i <= last; i++)
        {
            // Each dust's position is read first, so the soap lands on its centre and each stroke
            // goes 0.25 left then 0.25 right; strokes 1 over dusts 1 to 4 gives eight sideways
            // moves.
            Vector3 dust = At("Dust" + i).position;
            Play($"move {dust.x} {dust.y} 10");
            for (int k = 0; k < strokes; k++)
                Play($"move {dust.x - 0.25f} {dust.y} 15\nmove {dust.x + 0.25f} {dust.y} 15");
        }
        Play("up");
    }

    [Fact]
    public void BathroomPlaysFromItemsBrushAndSoapToLevelSelect()
    {
        // Viper follows the pointer to (2, 0) and plays its sound while held; on release it is
        // expected at (4.2, 2.6).
        Play("scene 3\nwait 0.1\ndown Viper\nmove 2 0 10");
        Assert.Equal(new Vector3(2, 0, 0), At("Viper").position);
        Assert.True(GameObject.Find("Viper").GetComponent<AudioSource>().isPlaying);
        Play("up");
        Assert.Equal(new Vector3(4.2f, 2.6f, 0), At("Viper").position);

        for (int i = 1; i <= 6; i++)
            DragOnto("ItemS" + i, "Item" + i);
        Assert.Equal(6, At("Bg").childCount);
        Assert.Equal(1f, Sprite("Item6").color.a);
        Play("wait 1.5");
        Brush("Brush", "WDust", 1, 8);
        Assert.Equal(8, At("DD").childCount);

        // Held still, the soap does not scrub.
        Play("wait 2.5\ndown Soap\nmove -0.2775 -2.2405 10");
        Assert.True(GameObject.Find("Bubble").GetComponent<ParticleSystem>().isPlaying);
        // While the soap is held, the hint arrow sits 0.5 above Dust4.
        Assert.Equal(At("Dust4").position + new Vector3(0, 0.5f, 0), At("Arrow3").position);
        Assert.Equal(1f, Sprite("Arrow3").color.a);
        // Dust1's alpha is read before a 1-second still hold; an equal value afterwards shows
        // nothing was scrubbed.
        float alpha = Sprite("Dust1").color.a;
        Play("wait 1\nup");
        Assert.Equal(alpha, Sprite("Dust1").color.a);
        Scrub(1, 1, 4);
        // The brush brought DD to 8; the four scrubbed dusts bring it to 12.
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
        // Released short of Item1, ItemS1 is expected back at (-4.4, 2.6) with the outline hidden
        // again.
        Assert.Equal(new Vector3(-4.4f, 2.6f, 0), At("ItemS1").position);
        Assert.Equal(0f, Sprite("Item1").color.a);
        Assert.Equal(0, At("Bg").childCount);
    }

    [Fact]
    public void NextBtnWaitingOffScreenCannotBePressed()
    {
        Play("scene 3\nwait 0.1\ndown NextBtn\nup\nwait 0.1");
        // Scene still 3 shows the press did not load another scene.
        Assert.Equal(3, Scene);
    }

    [Fact]
    public void ShopPlaysFromItemsSoapAndBrushToLevelSelect()
    {
        Play("scene 5\nwait 0.1\ndown LrgItem1");
        Assert.Equal(new Vector3(1.26615f, 0.5007471f, 0), At("Arrow").position);
        Assert.Equal(1f, Sprite("Arrow").color.a);
        Play("up");
        Assert.Equal(0f, Sprite("Arrow").color.a);
        for (int i = 1; i <= 6; i++)
            DragOnto("LrgItem" + i, "SmallItem" + i);
        Assert.Equal(6, At("Bg").childCount);
        Play("wait 1.5");
        // Here each of dusts 1 to 3 gets nine strokes; DD then holding 3 shows those three were
        // cleared.
        Scrub(9, 1, 3);
        Assert.Equal(3, At("DD").childCount);
        Play("wait 2.5\ndown Brush");
        // While the brush is held, Arrow0 sits 0.5 above Dust4, the first dust the brush cleans
        // next.
        Assert.Equal(At("Dust4").position + new Vector3(0, 0.5f, 0), At("Arrow0").position);
        Assert.Equal(1f, Sprite("Arrow0").color.a);
        Play("up");
        Brush("Brush", "Dust", 4, 6);
        Assert.Equal(6, At("DD").childCount);
        NextOpens("Box5");
    }
}
