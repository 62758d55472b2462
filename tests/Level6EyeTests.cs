using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level6EyeTests
{
    // Taps, as Camera.main sees them (Stage2Manager.checkTouch2), the button of each tentacle that
    // lunges at the heart (a tap during its wind-up is too early: the lunge follows all the same), until `done`.
    static void FightEye(HostRun run, System.Func<bool> done)
    {
        var buttons = new System.Collections.Generic.Dictionary<string, string> { { "TL", "btnTL" }, { "TR", "btnTR" }, { "BL", "btnL" }, { "BR", "btnR" } };
        for (int i = 0; i < 2000 && !done(); i++)
        {
            foreach (var t in Engine.Objects.Select(o => o.GetComponent<TentacleManager>()).Where(t => t && t.gameObject.activeInHierarchy).ToList())
            {
                if (!Fields.Get<bool>(t, "attackPhase2")) continue;
                var b = GameObject.Find(buttons[t.tentacleID]);
                var screen = Camera.main.WorldToScreenPoint(b.transform.position);
                Program.Stroke(screen, screen);
            }
            run.Steps("wait", "0.05");
        }
    }

    // Stage 5 (five sub-stages), played from its fourth level: the crystals of its fifth, the scene's
    // eye level, bring the apocalypse; the eye fight is won by tapping the lunging tentacles, the white
    // fade plays and the run goes on at level 6.
    [Fact]
    public void AnEyeLevelEndsInTheEvilEyeFight()
    {
        var run = new HostRun("level6", Players.Returning(10, 4)).Steps(Play.Fight("item1", "4"));
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();
        game.currentLevel = 4;
        ShootUntil(run, "开始进入下一次游戏了1111");
        Assert.Equal(5f, game.currentLevel);
        var s2 = cam.GetComponent<Stage2Manager>();
        run.Steps("wait", "8");
        Assert.Contains("LEVEL 2 CAP: 6", run.Log);
        FightEye(run, () => s2.levelEnded || s2.playerIsDead);
        Assert.True(s2.levelEnded);
        run.Steps("wait", "10");
        Assert.Equal(6f, game.currentLevel);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }
}
