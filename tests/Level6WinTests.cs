using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Level6WinTests
{
    // A player past the tutorials with `won` stages won; extra prefs lines may follow.
    static System.Action<string> Player(int won, params string[] extra)
    {
        var keys = new[] { "BeforeTutorial1", "BeforeSkill1Tutorial", "BeforeSkill2Tutorial", "BeforeSkill3Tutorial" }
            .Concat(Enumerable.Range(1, 9).Select(i => "BeforeSkill" + i + "Focus"));
        return file => File.WriteAllLines(file, keys.Select(k => "i\t" + k + "\t0")
            .Concat(new[] { "i\tPlayerLvl\t10", "i\tChallengeIteration\t" + won }).Concat(extra));
    }

    // Fight, item2 (the last stage won), go, then shoot both ways for `seconds`.
    static HostRun Fight(System.Action<string> prefs, int seconds)
    {
        var run = new HostRun("level6", prefs).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "2", "tap", "item2", "wait", "1",
            "tap", "goBtn", "wait", "3");
        var shots = new List<string>();
        for (int i = 0; i < seconds * 2; i++) shots.AddRange(new[] { "tap", "btnL", "wait", "0.25", "tap", "btnR", "wait", "0.25" });
        return run.Steps(shots.ToArray());
    }

    // Stage 1 has one sub-stage: its six crystals complete the challenge; the popup's OK leads to
    // the coin pile (50 for the first band), and the pile to the end screen.
    [Fact]
    public void CollectingTheStagesCrystalsCompletesTheChallenge()
    {
        var run = Fight(Player(1), 30).Steps("tap", "challpop_okBtn", "wait", "3", "tap", "moneyPile_go", "wait", "5");
        Assert.Contains("unlock check:0/1", run.Log);
        Assert.Equal("50", PlayerPrefs.GetString("TotalCoin2"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }

    // Stage 8 (its skin already won) opens area 2: the area popup's OK goes on to the coin reward.
    [Fact]
    public void TheEighthStageUnlocksAnArea()
    {
        var run = Fight(Player(8, "i\tskinCampaingUnlockedStatus0\t0"), 45).Steps("tap", "challpop_okBtn", "wait", "3",
            "tap", "areapop_okBtn", "wait", "3", "tap", "moneyPile_go", "wait", "5");
        Assert.Contains("area unlock num is: 7", run.Log);
        Assert.Equal("50", PlayerPrefs.GetString("TotalCoin2"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }
}
