using System.Linq;
using UnityEngine;
using Xunit;

public class Level6PlayTests
{
    // A player past the first run and its tutorials, with five stages won.
    static readonly System.Action<string> Veteran = Players.Returning(3, 5);

    // Fight, the stage before the newest (item2: stage 5), go: the stage is saved, stamina spent,
    // the cat placed and the level started.
    [Fact]
    public void FightChoosesAStageAndStartsTheLevel()
    {
        var run = new HostRun("level6", Veteran).Steps(Play.Fight("item2", "8"));
        Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevel"));
        // The first run fills the pool to 15; one point is spent.
        Assert.Equal(14, PlayerPrefs.GetInt("Stamina0"));
        Assert.Equal(4, Camera.main.GetComponent<ChallengeSystemManager>().selectdStage);
        Assert.Contains(Engine.Objects, o => o.tag == "catHead" && o.name.EndsWith("(Clone)"));
        Assert.Equal(1f, Fields.Get<float>(Camera.main.GetComponent<GameManager>(), "currentLevel"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // The level as far as the fight: Fight, stage 5, go.
    static HostRun Level(params string[] more)
    {
        return new HostRun("level6", Veteran).Steps(Play.Fight("item2", "4.5")).Steps(more);
    }

    // The side buttons and keys shoot the nearest enemy on that side; kills count on the score
    // text and in the achievements.
    [Fact]
    public void SideButtonsShootEnemies()
    {
        var run = Level("tap", "btnL", "wait", "0.4", "tap", "btnR", "wait", "0.4", "key", "a", "wait", "0.4", "key", "d", "wait", "0.4",
            "tap", "btnL", "wait", "0.4", "tap", "btnR", "wait", "0.4");
        var gui = Camera.main.GetComponent<GUIManager>();
        var ach = Camera.main.GetComponent<AchievmentsManager>();
        Assert.Contains(run.Log, l => l.Contains("Laser2"));
        Assert.True(ach.gruntsCounter + ach.runnersCounter + ach.heavyCounter > 0);
        Assert.NotEqual("0", gui.totalScoreText_obj.GetComponent<TextMesh>().text);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // The power buttons: the ultra attack fires a red laser crystal, the slow button slows the enemies.
    [Fact]
    public void PowerButtonsStartTheirPowers()
    {
        var run = Level("tap", "btnAttack", "wait", "0.5");
        Assert.Contains(run.Log, l => l.Contains("RedCrystalUse"));
        run.Steps("tap", "btnSlow", "wait", "0.5");
        Assert.True(Fields.Get<bool>(Camera.main.GetComponent<GameManager>(), "globalSlowOn_convar"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }
}
