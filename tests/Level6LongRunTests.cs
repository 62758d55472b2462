using System.Linq;
using UnityEngine;
using Xunit;

public class Level6LongRunTests
{
    // A new player: the demo fight plays by itself, then tutorial 1 is tapped through to its end.
    [Fact]
    public void FreshPlayerDemoAndTutorialThrowNothing()
    {
        var run = new HostRun("level6").Steps("wait", "30").Steps(Play.Tutorial1);
        Assert.Contains("151 : end", run.Log);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // A returning player at level 16 fights stage 5 with shots and powers: the crystals a level asks
    // for end it and the next begins; nothing throws through the fight, death and end screen.
    [Fact]
    public void LongFightWithShotsAndPowersThrowsNothing()
    {
        var run = new HostRun("level6", Players.Returning(16, 5));
        run.Steps(Play.Fight("item2", "5", "3.4"));
        float level = 0;
        for (int i = 0; i < 200; i++)
        {
            var step = new[] { "btnL", "btnR", "btnAttack", "a", "d", "btnSlow", "q" }[i % 7];
            if (step.Length == 1) run.Steps("key", step, "wait", "0.3");
            else if (GameObject.Find(step)) run.Steps("tap", step, "wait", "0.3");
            else run.Steps("wait", "0.3");
            level = System.Math.Max(level, Fields.Get<float>(Camera.main.GetComponent<GameManager>(), "currentLevel"));
            if (level >= 2) break;
        }
        run.Steps("wait", "10");
        Assert.True(level >= 2);
        Assert.Contains("prepocaipse STARTED", run.Log);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }
}
