/*
 * Runs the intro scene through HostRun: left alone, it is still playing at 60 seconds and reaches
 * main-menu2 by 75. A skip tap at 3 seconds gets there within one more.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
    [Fact]
    public void IntroPlaysToTheWorldMap()
    {
        var run = new HostRun(Scenes.Intro).Steps("wait", "60");
        Assert.Equal(Scenes.Intro, Engine.CurrentScene);
        run.Steps("wait", "15");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void SkipCutsTheIntroShort()
    {
        var run = new HostRun(Scenes.Intro).Steps("wait", "3", "tap", "skip", "wait", "1");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }
}
