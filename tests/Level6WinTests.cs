using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Level6WinTests
{
    // A player past the tutorials with `won` stages won: Fight, item1 (the newest stage), go.
    static HostRun Fight(int won)
    {
        return new HostRun("level6", Players.Returning(10, won)).Steps(Play.Fight("item1", "3"));
    }

    // Stage 2 (the newest) has two sub-stages: the first level's crystals lead to the next level,
    // the second's complete the challenge; the popup's OK leads to the coin pile (50 for the first
    // band; a second quick tap gives no second pile), and the pile to the end screen. The next stage is unlocked and the won stage counted.
    [Fact]
    public void WinningTheNewestStageCompletesTheChallenge()
    {
        var run = ShootUntil(Fight(1), "CHECKING FOR SKIN UNLOCK").Steps("wait", "8", "tap", "challpop_okBtn", "tap", "challpop_okBtn", "wait", "3");
        // A second quick tap on OK gives no second coin pile.
        Assert.Single(Engine.Objects, o => o.name == "moneyPile_go" && o.activeInHierarchy);
        run.Steps("tap", "moneyPile_go", "wait", "5");
        int picked = (int)Fields.Get<float>(Engine.Objects.Select(o => o.GetComponent<EndGUIControll>()).First(e => e), "ScCoins");
        Assert.Equal(2, run.Log.Count(l => l.Contains("prepocaipse STARTED")));
        Assert.Contains("unlock check:1/2", run.Log);
        Assert.Equal(2, PlayerPrefs.GetInt("ChallengeIteration"));
        Assert.Equal(1, PlayerPrefs.GetInt("stagescompleatedCounter"));
        // The coins picked up in play count on the end screen's counter, besides the pile's reward.
        Assert.True(picked > 0);
        Assert.True(int.Parse(PlayerPrefs.GetString("TotalCoin2")) >= picked + 50, PlayerPrefs.GetString("TotalCoin2"));
        // The end screen then adds a fifth of the coins its counter counts up to.
        int total = int.Parse(PlayerPrefs.GetString("TotalCoin2"));
        run.Steps("wait", "1");
        Assert.Equal(total + picked / 5, int.Parse(PlayerPrefs.GetString("TotalCoin2")));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }

    // Stage 8, played from its fifth level: the last level is the boss level (its banner); its end
    // unlocks the block's skin (the skin popup), then the challenge popup, the area popup (area 2)
    // and the coin reward.
    [Fact]
    public void TheEighthStageHasABossASkinAndAnArea()
    {
        var run = Fight(7);
        var game = Camera.main.GetComponent<GameManager>();
        game.currentLevel = 5;
        // This run's portal was used on an earlier level: none comes on the last two.
        Fields.Set(game, "spacePortalWasUsed", true);
        Camera.main.GetComponent<AwardManager>().SpacePortalDisabled();
        ShootUntil(run, "prepocaipse STARTED");
        // The sixth level starts with the last six of the 36 crystals to collect.
        Fields.Set(Camera.main.GetComponent<GUIManager>(), "awardCount", 30f);
        run.Steps("wait", "5");
        Assert.True(Fields.Get<bool>(game, "bossLevel_bol"));
        Assert.Contains(Engine.Objects, o => o.GetComponent<BossAnimPopup>() && o.name.EndsWith("(Clone)"));
        // Five seconds into the level a black knight walks in on each side; both fall before the level ends.
        ShootUntil(run, "blackKnightStart");
        var knights = Engine.Objects.Where(o => o.GetComponent<EnemyManager>() && o.GetComponent<EnemyManager>().bossEnemy_bol).ToList();
        Assert.Equal(new[] { "EnemyLeft", "EnemyRight" }, knights.Select(k => k.tag).OrderBy(t => t));
        ShootUntil(run, "CHECKING FOR SKIN UNLOCK");
        Assert.All(knights, k => Assert.True(!k || Fields.Get<bool>(k.GetComponent<EnemyManager>(), "isDead")));
        run.Steps("wait", "3", "tap", "skinpop_okBtn", "wait", "8", "tap", "challpop_okBtn", "wait", "3",
            "tap", "areapop_okBtn", "wait", "3", "tap", "moneyPile_go", "wait", "5");
        int picked = (int)Fields.Get<float>(Engine.Objects.Select(o => o.GetComponent<EndGUIControll>()).First(e => e), "ScCoins");
        Assert.True(PlayerPrefs.HasKey("skinCampaingUnlockedStatus0"));
        Assert.Equal(0, PlayerPrefs.GetInt("skinCampaingUnlockedStatus0"));
        Assert.Contains("area unlock num is: 7", run.Log);
        Assert.Equal(8, PlayerPrefs.GetInt("ChallengeIteration"));
        Assert.True(int.Parse(PlayerPrefs.GetString("TotalCoin2")) >= picked + 50, PlayerPrefs.GetString("TotalCoin2"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors().Take(5)));
    }
}
