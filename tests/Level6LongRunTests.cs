using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Level6LongRunTests
{
    // A new player: the demo fight plays by itself, then tutorial 1 is tapped through to its end.
    [Fact]
    public void FreshPlayerDemoAndTutorialThrowNothing()
    {
        var run = new HostRun("level6").Steps("wait", "30", "tap", "tutorialBigIco1", "wait", "4", "tap", "btnR", "wait", "3",
            "tap", "btnL", "wait", "12", "tap", "btnR", "wait", "2", "tap", "btnR", "wait", "10", "tap", "btnL", "wait", "2",
            "tap", "btnL", "wait", "6", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "2", "tap", "btnL", "wait", "2",
            "tap", "btnR", "wait", "2", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "15");
        Assert.Contains("151 : end", run.Log);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // A returning player at level 16 fights stage 5 with shots and powers: the crystals a level asks
    // for end it and the next begins; nothing throws through the fight, death and end screen.
    [Fact]
    public void LongFightWithShotsAndPowersThrowsNothing()
    {
        var keys = new[] { "BeforeTutorial1", "BeforeSkill1Tutorial", "BeforeSkill2Tutorial", "BeforeSkill3Tutorial" }
            .Concat(Enumerable.Range(1, 9).Select(i => "BeforeSkill" + i + "Focus"));
        var run = new HostRun("level6", f => File.WriteAllLines(f, keys.Select(k => "i\t" + k + "\t0")
            .Concat(new[] { "i\tPlayerLvl\t16", "i\tChallengeIteration\t5" })));
        run.Steps("wait", "3.4", "tap", "ui-fight-btn", "wait", "2", "tap", "item2", "wait", "1", "tap", "goBtn", "wait", "5");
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
