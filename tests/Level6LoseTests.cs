using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class Level6LoseTests
{
    readonly ITestOutputHelper output;
    public Level6LoseTests(ITestOutputHelper o) { output = o; }

    static void Veteran(string file)
    {
        var keys = new[] { "BeforeTutorial1", "BeforeSkill1Tutorial", "BeforeSkill2Tutorial", "BeforeSkill3Tutorial" }
            .Concat(Enumerable.Range(1, 9).Select(i => "BeforeSkill" + i + "Focus"));
        File.WriteAllLines(file, keys.Select(k => "i\t" + k + "\t0")
            .Concat(new[] { "i\tPlayerLvl\t3", "i\tChallengeIteration\t5", "s\tTotalCoin2\t500" }));
    }

    [Fact]
    public void Scratch()
    {
        System.Environment.SetEnvironmentVariable("FULLTRACE", "1");
        var run = new HostRun("level6", Veteran).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "2", "tap", "item2", "wait", "1",
            "tap", "goBtn", "wait", "8");
        for (int i = 0; i < 1200 && !run.Errors().Any(); i++) Engine.Frame();
        foreach (var o in Engine.Objects.Where(o => o.GetComponent<EnemyManager>() != null))
            output.WriteLine(o.name + " " + o.layer + " dead " + Fields.Get<bool>(o.GetComponent<EnemyManager>(), "isDead") + " " + o.activeInHierarchy + " " + o.transform.position);
        File.WriteAllLines("/tmp/lose/scratch.txt", run.Log);
        foreach (var e in run.Errors().Take(2)) output.WriteLine(e);
    }
}
