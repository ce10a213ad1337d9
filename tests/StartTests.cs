/*
 * Checks the two scenes that move on by themselves. Splash switches to MainTitle between 2.9 and
 * 3.1 s, and Loading holds for at least 1.9 s with its slider at 1 before opening the floor named
 * in MapNumLoding.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void T1_SplashGoesToTitleAfterThreeSeconds()
    {
        Play p = new Play();
        p.Host.Start();
        p.Do("wait 2.9");
        Assert.Equal("Splash", Runtime.SceneName);
        p.Do("wait 0.2");
        Assert.Equal("MainTitle", Runtime.SceneName);
    }

    [Fact]
    public void T6_LoadingHoldsTwoSecondsThenOpensTheFloor()
    {
        Play p = new Play();
        p.Do("load MainTitle", "wait 0.1");
        PlayerPrefs.SetString("MapNumLoding", "1F");
        p.Do("load Loading", "wait 1.9");
        Assert.Equal("Loading", Runtime.SceneName);
        Assert.Equal("1", p.Show("Loading.slider"));
        p.Do("wait 0.2");
        Assert.Equal("1F", Runtime.SceneName);
        Assert.DoesNotContain("exception", p.Out.ToString());
    }
}
