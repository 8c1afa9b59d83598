using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void FirstVisitPlaysTheLogoThenTheMenuAndALaterVisitShowsTheMenuAtOnce()
    {
        Play("wait 1");
        Assert.Equal(1f, At("LogoObject").localScale.x, 2);
        Assert.Equal(20f, At("MainMenu").position.y);
        Play("wait 3");
        Assert.Equal(0f, At("LogoObject").localScale.x);
        Assert.Equal(new Vector3(-0.6921786f, -0.4f, 0), At("PlayBtn").position);
        Assert.Contains("TsAdsManager.RateUs", Printed("down RateBtn\nup"));

        Play("down PlayBtn\nup\nscene 0\nwait 1.7");
        Assert.Equal(0f, At("LogoObject").localScale.x);
        Assert.Equal(new Vector3(-0.6921786f, -1.27f, 0), At("RateBtn").position);
        GameObject music = Engine.objects.Single(o => o.GetComponent<BgSoundController>() != null);
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void LevelSelectOpensOnlyUnlockedBoxesAndAnOpenBoxLoadsItsLevel()
    {
        Play("wait 4\ndown PlayBtn\nup\nwait 0.1");
        Assert.Equal(1, Scene);
        Assert.True(GameObject.Find("Box1").GetComponent<tk2dButton>().enabled);
        Assert.Equal(1f, Sprite("Box1").color.a);
        for (int i = 2; i <= 6; i++)
        {
            Assert.False(GameObject.Find("Box" + i).GetComponent<tk2dButton>().enabled);
            Assert.Equal(0.48f, Sprite("Box" + i).color.a, 2);
        }
        Play("down Box2\nup\nwait 0.1");
        Assert.Equal(1, Scene);
        Assert.Contains("TsAdsManager.ShowAdmobInterstitial", Printed("down Box1\nup"));
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void AFlagOpensEveryBoxUpToItsLevel()
    {
        GameManager.Instance.Level4 = true;
        Play("scene 1\nwait 0.1");
        for (int i = 1; i <= 6; i++)
            Assert.Equal(i <= 4, GameObject.Find("Box" + i).GetComponent<tk2dButton>().enabled);
        Play("down Box4\nup");
        Assert.Equal(5, Scene);
    }
}
