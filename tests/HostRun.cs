using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the host on a fresh prefs file and keeps the game's log.
public class HostRun
{
    public readonly List<string> Log = new List<string>();
    public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N") + ".prefs");

    public HostRun(string scene, Action<string> setPrefs = null)
    {
        Engine.Reset();
        Engine.Log = Log.Add;
        Engine.PrefsFile = PrefsFile;
        if (setPrefs != null) setPrefs(PrefsFile);
        Program.Start(PrefsFile, scene);
    }

    public HostRun Steps(params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
            Xunit.Assert.True(Program.Step(steps[i], steps[i + 1]), steps[i] + " " + steps[i + 1]);
        return this;
    }

    public IEnumerable<string> Errors()
    {
        return Log.FindAll(l => l.Contains("Exception"));
    }
}

public static class Fields
{
    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).SetValue(o, value);
    }
}

// Players' saved prefs, written as the prefs file's lines ("i\tKEY\tVALUE", "s\tKEY\tVALUE").
public static class Players
{
    static readonly string[] Seen = new[] { "BeforeTutorial1", "BeforeSkill1Tutorial", "BeforeSkill2Tutorial", "BeforeSkill3Tutorial" }
        .Concat(Enumerable.Range(1, 9).Select(i => "BeforeSkill" + i + "Focus")).ToArray();

    // A player past the first run, its tutorials and the skills' focus hints, at `playerLevel` with
    // `stagesWon` stages won; extra lines follow (a later line of a key wins).
    public static Action<string> Returning(int playerLevel, int stagesWon, params string[] extraLines)
    {
        return PastTutorials(new[] { "i\tPlayerLvl\t" + playerLevel, "i\tChallengeIteration\t" + stagesWon }.Concat(extraLines).ToArray());
    }

    // The tutorial and focus flags cleared, then `lines`.
    public static Action<string> PastTutorials(params string[] lines)
    {
        return file => File.WriteAllLines(file, Seen.Select(k => "i\t" + k + "\t0").Concat(lines));
    }
}

// Playing a level as a player does.
public static class Play
{
    // From the level6 menu: after `menu` seconds Fight, the stage button `item` (item1 the newest
    // stage, item2 the one before), go, then `settle` seconds.
    public static string[] Fight(string item, string settle, string menu = "3")
    {
        return new[] { "wait", menu, "tap", "ui-fight-btn", "wait", "2", "tap", item, "wait", "1", "tap", "goBtn", "wait", settle };
    }

    // Tutorial 1 from its controls icon, tapped through to its end (scenario 1's fingers, in order).
    public static readonly string[] Tutorial1 = { "tap", "tutorialBigIco1", "wait", "4", "tap", "btnR", "wait", "3", "tap", "btnL",
        "wait", "12", "tap", "btnR", "wait", "2", "tap", "btnR", "wait", "10", "tap", "btnL", "wait", "2", "tap", "btnL",
        "wait", "6", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "2", "tap", "btnL", "wait", "2", "tap", "btnR",
        "wait", "2", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "15" };

    // Plays as a player would until the game logs `mark`: shoots the side of the enemy nearest to
    // striking the heart or the cat (a new enemy at once, the same one again after 0.3 s), and with
    // no enemy near steers the cat by its knockback towards a crystal (else the centre); space wins
    // the reflex minigame.
    public static HostRun ShootUntil(HostRun run, string mark)
    {
        return ShootUntil(run, () => run.Log.Any(l => l.Contains(mark)));
    }

    public static HostRun ShootUntil(HostRun run, System.Func<bool> done)
    {
        var game = Camera.main.GetComponent<GameManager>();
        float last = -1;
        GameObject lastEnemy = null;
        for (int i = 0; i < 4000 && !done(); i++)
        {
            if (Fields.Get<bool>(game, "reflexEventOn_bol")) { run.Steps("key", "space", "wait", "0.05"); continue; }
            float cx = game.catHead ? game.catHead.transform.position.x : 0;
            var enemy = new[] { "EnemyLeft", "EnemyRight" }.SelectMany(GameObject.FindGameObjectsWithTag)
                .Where(e => Near(e, cx) < 2.5f && Seen(e)).OrderBy(e => Near(e, cx)).FirstOrDefault();
            string side = null;
            if (enemy != null)
            {
                if (enemy != lastEnemy || Time.time - last > 0.3f) side = enemy.tag == "EnemyLeft" ? "btnL" : "btnR";
                lastEnemy = enemy;
            }
            else if (Time.time - last > 0.3f)
            {
                var crystal = Engine.Objects.Select(o => o.GetComponent<AwardController>())
                    .Where(a => a && !a.crystalIsEmpty && Fields.Get<bool>(a, "checkingRange_bol"))
                    .OrderBy(a => System.Math.Abs(a.transform.position.x - cx)).FirstOrDefault();
                float to = crystal ? crystal.transform.position.x : 0f;
                if (to < cx - 0.4f) side = "btnR"; else if (to > cx + 0.4f) side = "btnL";
            }
            if (side != null) { last = Time.time; run.Steps("tap", side); }
            run.Steps("wait", "0.05");
        }
        return run;
    }

    // On screen: the game fires only at an enemy the main camera sees.
    static bool Seen(GameObject enemy)
    {
        var cam = Camera.main;
        return System.Math.Abs(enemy.transform.position.x - cam.transform.position.x) < cam.orthographicSize * cam.aspect;
    }

    static float Near(GameObject enemy, float catX)
    {
        float x = enemy.transform.position.x;
        return System.Math.Min(System.Math.Abs(x - catX), System.Math.Abs(x));
    }
}
