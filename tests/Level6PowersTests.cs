using System.Linq;
using UnityEngine;
using Xunit;

public class Level6PowersTests
{
    static HostRun Level(int level, bool doubleCoin, params string[] more)
    {
        return Level(level, doubleCoin, 5, more);
    }

    static HostRun Level(int level, bool doubleCoin, int stages, params string[] more)
    {
        return new HostRun("level6", Players.Returning(level, stages, doubleCoin ? new[] { "i\tShopDoubleCoin\t1" } : new string[0]))
            .Steps(Play.Fight("item2", "4.5")).Steps(more);
    }

    // Shooting both ways for about 3.5 s: the skill's 3 s cool-down runs out while the enemies are held off.
    static string[] Shoot()
    {
        return Enumerable.Range(0, 5).SelectMany(i => new[] { "tap", "btnL", "wait", "0.35", "tap", "btnR", "wait", "0.35" }).ToArray();
    }

    // The skin skill: from its unlock level (3) key q fires it: a skin-skill crystal at the cat,
    // counted as a special power used.
    [Fact]
    public void KeyQFiresTheSkinSkill()
    {
        var run = Level(3, false, Shoot()).Steps("key", "q", "wait", "0.2");
        Assert.Contains(run.Log, l => l.Contains("RedCrystalUse"));
        Assert.Equal(1, Camera.main.GetComponent<AchievmentsManager>().specialusedCounter);
        Assert.Contains(Engine.Objects, o => o.GetComponent<AwardController>() is AwardController a && a.crystalIsSkinSkill && o.name.EndsWith("(Clone)"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // Below the unlock level the skill's buttons never come and q does nothing.
    [Fact]
    public void SkinSkillWaitsForItsLevel()
    {
        var run = Level(2, false, Shoot()).Steps("key", "q", "wait", "0.2");
        Assert.DoesNotContain(run.Log, l => l.Contains("RedCrystalUse") || l.Contains("skinSkillReady"));
        Assert.Equal(0, Camera.main.GetComponent<AchievmentsManager>().specialusedCounter);
    }

    // The fox: it comes up with a crystal; a tap on foxBtn takes it (the crystal's power starts).
    [Fact]
    public void FoxBtnTakesTheFoxCrystal()
    {
        var run = Level(3, false);
        Camera.main.GetComponent<FoxesManager>().SpawnFox();
        run.Steps("wait", "0.6");
        run.Steps("tap", "foxBtn", "wait", "0.6");
        Assert.Contains(run.Log, l => l.StartsWith("FOX IS:"));
        Assert.Equal(1, Camera.main.GetComponent<AchievmentsManager>().pickuppowersCounter);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // Shots and keys both ways, 0.6 s a round: the enemies are held off longer than by Shoot alone.
    static string[] Hold(int rounds)
    {
        return Enumerable.Range(0, rounds).SelectMany(i => new[] { "tap", "btnL", "wait", "0.25", "key", "a", "wait", "0.05",
            "tap", "btnR", "wait", "0.25", "key", "d", "wait", "0.05" }).ToArray();
    }

    // Coin rows (five coins at in-game level 1) come in while the cat is kept alive; each coin
    // picked adds one to the coin counter, two with the bought double.
    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 2)]
    public void CoinsAreCounted(bool doubleCoin, int each)
    {
        var run = Level(3, doubleCoin, Hold(18)).Steps("wait", "1");
        int picked = run.Log.Count(l => l.Contains("blackCrysPickup"));
        Assert.True(picked >= 5, "coins picked: " + picked);
        Assert.Equal((picked * each).ToString(), GameObject.Find("SCORE").GetComponent<TextMesh>().text);
        Assert.Equal(picked * each, PlayerPrefs.GetInt("StartAnginCoins"));
        Assert.Equal(picked * each, Fields.Get<int>(Camera.main.GetComponent<GUIManager>(), "coinsCount"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // Stage 60 (item2 is the stage before the newest, 61) at in-game level 2: the tenth enemy
    // spawned brings a hyper ninja; it rises, then flies at the heart for 1.5 s. The shots and keys
    // hold the others off meanwhile. Returns the hyper enemy in its flight.
    static EnemyManager HyperInFlight(out HostRun run)
    {
        run = Level(3, false, 60);
        Assert.True(Camera.main.GetComponent<GameManager>().spawnHyperNinja_bol);
        // As after winning the stage's first level.
        Fields.Set(Camera.main.GetComponent<GameManager>(), "currentLevel", 2f);
        run.Steps(Enumerable.Range(0, 8).SelectMany(i => new[] { "tap", "btnL", "wait", "0.3", "tap", "btnR", "wait", "0.3" }).ToArray());
        run.Steps(Enumerable.Range(0, 5).SelectMany(i => new[] { "key", "a", "wait", "0.1", "key", "d", "wait", "0.1" }).ToArray());
        var hyper = Engine.Objects.Single(o => o.name.StartsWith("hyperEnemy(Clone)")).GetComponent<EnemyManager>();
        Assert.True(Fields.Get<bool>(hyper, "hyperTouchActive_bol"));
        return hyper;
    }

    // A tap on hyperBtn in the flight kills the hyper enemy: counted in the achievements 2.5 s on.
    // The tap is aimed through the GUI camera and read through the main camera; both stand at the
    // game's zoom here, so they agree.
    [Fact]
    public void HyperBtnKillsTheHyperEnemy()
    {
        var hyper = HyperInFlight(out var run);
        Assert.Equal(Camera.main.orthographicSize, Scenes.TapCamera().orthographicSize);
        Assert.Equal(Camera.main.transform.position, Scenes.TapCamera().transform.position);
        run.Steps("tap", "hyperBtn", "key", "a", "wait", "0.3", "key", "d", "wait", "0.3");
        Assert.Contains(run.Log, l => l.Contains("blackKnightDie"));
        Assert.DoesNotContain(run.Log, l => l.Contains("blackKnightPlayerKill"));
        run.Steps(Shoot());
        Assert.Equal(1, Camera.main.GetComponent<AchievmentsManager>().hypersCounter);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // The hyper enemy's trail is on for its flight: sprites spawn where it flies. Untapped, it
    // strikes the heart and the trail goes off.
    [Fact]
    public void HyperTrailSpawnsSpritesInFlight()
    {
        var hyper = HyperInFlight(out var run);
        Assert.True(hyper.GetComponent<SpriteSpawner>().enabled);
        Assert.Contains(Engine.Objects, o => o.name == "spriteShape" && o.GetComponent<ExplosionSmokeControll>());
        run.Steps("wait", "1.5");
        Assert.Contains(run.Log, l => l.Contains("blackKnightPlayerKill"));
        Assert.False(hyper.GetComponent<SpriteSpawner>().enabled);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }
}
