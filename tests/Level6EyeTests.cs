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
                Engine.Press(screen);
                Engine.Frame();
                Engine.Release(screen);
                Engine.Frame();
            }
            run.Steps("wait", "0.05");
        }
    }

    // The first level of stage 2 listed as an eye level: its crystals bring the apocalypse; the eye
    // fight is won by tapping the lunging tentacles.
    [Fact]
    public void AnEyeLevelEndsInTheEvilEyeFight()
    {
        // A player past the tutorials with one stage won.
        var run = new HostRun("level6", Players.Returning(10, 1)).Steps(Play.Fight("item1", "3"));
        var cam = Camera.main.gameObject;
        int level = Fields.Get<int>(cam.GetComponent<GUIManager>(), "currentLevel");
        cam.GetComponent<DataManager>().bossLevels[0] = level;
        ShootUntil(run, "开始进入下一次游戏了1111");
        var s2 = cam.GetComponent<Stage2Manager>();
        run.Steps("wait", "8");
        Assert.Contains("LEVEL 2 CAP: 6", run.Log);
        FightEye(run, () => s2.levelEnded || s2.playerIsDead);
        Assert.True(s2.levelEnded);
        // Nothing throws in the fight. At its end the game's own AnimateWhite reads the gameplay
        // particles that StartApocalipse destroyed (GetGameBackgroundRandom); left as the code has it.
        Assert.All(run.Errors(), e => Assert.Contains("GameManager.GetGameBackgroundRandom()", e));
    }
}
