using System.Linq;
using UnityEngine;
using Xunit;

public class Level6PortalTests
{
    // Stage 5 (five sub-stages) rolls for a portal at each level; a roll over 5 opens it.
    // The cat steers into it (winning the reflex on the way), the space stage starts, the cat goes
    // to its spot at the left; jumping over its enemies the cat picks up the space crystals, which
    // count, and the stage ends in the level's prepocalypse.
    [Fact]
    public void APortalLeadsIntoTheSpaceStageAndBack()
    {
        var run = PortalOpen();
        var game = Camera.main.GetComponent<GameManager>();
        var gui = Camera.main.GetComponent<GUIManager>();
        for (int i = 0; i < 200 && GameObject.Find("spacePortalObject"); i++)
        {
            if (Fields.Get<bool>(game, "reflexEventOn_bol")) { run.Steps("key", "space", "wait", "0.05"); continue; }
            float cat = game.catHead.transform.position.x;
            run.Steps("tap", GameObject.Find("spacePortalObject").transform.position.x > cat ? "btnL" : "btnR", "wait", "0.3");
        }
        run.Steps("wait", "1");
        Assert.True(game.spacePortalGameMode_bol);
        float before = gui.GetAwardCount();
        int ends = run.Log.Count(l => l.Contains("prepocaipse STARTED"));
        float spotX = 0;
        // Jumps over each enemy coming near from the right, and again (the higher second jump) while rising.
        for (int i = 0; i < 600 && game.catHead && run.Log.Count(l => l.Contains("prepocaipse STARTED")) == ends; i++)
        {
            var cat = game.catHead.transform.position;
            spotX = System.Math.Min(spotX, cat.x);
            int jumps = Fields.Get<int>(game, "spJumpCount");
            if ((jumps == 0 && cat.y < -0.5f || jumps == 1 && cat.y > -0.5f) && Engine.Objects.Any(o => o.GetComponent<portalObjectController>()
                && o.GetComponent<EnemyManager>() && o.transform.position.x > cat.x && o.transform.position.x - cat.x < 1.35f))
                run.Steps("tap", "btnL");
            run.Steps("wait", "0.05");
        }
        Assert.Equal(Fields.Get<float>(game, "spacePortalCatHeadPosX_fl"), spotX, 2);
        Assert.False(game.spacePortalGameMode_bol);
        Assert.True(gui.GetAwardCount() > before);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }

    // The cat, left alone with the portal open, dies; the portal stays and looks no more for the
    // cat head the death destroyed.
    [Fact]
    public void AFightLostWithThePortalOpen()
    {
        var run = PortalOpen().Steps("wait", "20");
        Assert.False(Camera.main.GetComponent<GameManager>().catHead);
        Assert.NotNull(GameObject.Find("spacePortalObject"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }

    // Stage 5 played until its portal opens.
    static HostRun PortalOpen()
    {
        var run = new HostRun("level6", Players.Returning(10, 4)).Steps(Play.Fight("item1", "3"));
        Play.ShootUntil(run, () => GameObject.Find("spacePortalObject"));
        Assert.NotNull(GameObject.Find("spacePortalObject"));
        return run;
    }
}
