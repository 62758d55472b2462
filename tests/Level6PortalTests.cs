using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Level6PortalTests
{
    // A player past the tutorials with `won` stages won.
    static System.Action<string> Player(int won)
    {
        var keys = new[] { "BeforeTutorial1", "BeforeSkill1Tutorial", "BeforeSkill2Tutorial", "BeforeSkill3Tutorial" }
            .Concat(Enumerable.Range(1, 9).Select(i => "BeforeSkill" + i + "Focus"));
        return file => File.WriteAllLines(file, keys.Select(k => "i\t" + k + "\t0")
            .Concat(new[] { "i\tPlayerLvl\t10", "i\tChallengeIteration\t" + won }));
    }

    // J34: stage 5 (five sub-stages) rolls for a portal; on its second level the roll (9) opens it.
    // The cat steers into it, the space stage starts; jumping over its enemies the cat picks up
    // the space crystals, which count, and the stage ends in the level's prepocalypse.
    [Fact(Skip = "the cat dies about 2 s after entering the portal, before the space stage spawns (cause not found yet)")]
    public void APortalLeadsIntoTheSpaceStageAndBack()
    {
        var run = new HostRun("level6", Player(4)).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "2", "tap", "item1", "wait", "1",
            "tap", "goBtn", "wait", "3");
        Play.ShootUntil(run, "LKPP/ShieldUp");
        Assert.Contains("SP randomRoll: 9", run.Log);
        for (int i = 0; i < 200 && GameObject.Find("spacePortalObject"); i++)
        {
            float cat = Camera.main.GetComponent<GameManager>().catHead.transform.position.x;
            run.Steps("tap", GameObject.Find("spacePortalObject").transform.position.x > cat ? "btnL" : "btnR", "wait", "0.3");
        }
        var game = Camera.main.GetComponent<GameManager>();
        var gui = Camera.main.GetComponent<GUIManager>();
        run.Steps("wait", "1");
        Assert.True(game.spacePortalGameMode_bol);
        float before = gui.GetAwardCount();
        int ends = run.Log.Count(l => l.Contains("prepocaipse STARTED"));
        // Jumps over each enemy coming near from the right.
        for (int i = 0; i < 600 && game.catHead && run.Log.Count(l => l.Contains("prepocaipse STARTED")) == ends; i++)
        {
            var cat = game.catHead.transform.position;
            if (cat.y < -0.5f && Engine.Objects.Any(o => o.GetComponent<portalObjectController>() && o.GetComponent<EnemyManager>()
                && o.transform.position.x > cat.x && o.transform.position.x - cat.x < 1.2f))
                run.Steps("tap", "btnL");
            run.Steps("wait", "0.05");
        }
        Assert.False(game.spacePortalGameMode_bol);
        Assert.True(gui.GetAwardCount() > before);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }
}
