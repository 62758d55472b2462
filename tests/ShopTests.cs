/*
 * Drives the shop scene end to end through HostRun: each test seeds coins and owned skins in
 * PlayerPrefs, replays a script of waits and taps, then checks the stored coin string, the skin
 * flags, the run log and that no errors were recorded. Taken together the coin figures fix the
 * roll price at 1500: 2000 leaves 500, 1499 is refused, and 3000 covers exactly two rolls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// The setup callback stores the coin total as a decimal string under TotalCoin2, flags each
    /// listed skin id as owned, then saves PlayerPrefs.
    /// </summary>
    static HostRun Shop(int coins, params string[] ownedSkins)
    {
        return new HostRun(Scenes.Shop, file =>
        {
            PlayerPrefs.SetString("TotalCoin2", "" + coins);
            foreach (var id in ownedSkins) PlayerPrefs.SetInt("SkinOwned" + id, 1);
            PlayerPrefs.Save();
        });
    }

    static int[] Owned()
    {
        // Scans skin ids 1 to 35 and returns those flagged owned, so an empty array means no skin
        // was unlocked.
        return Enumerable.Range(1, 35).Where(i => PlayerPrefs.GetInt("SkinOwned" + i) == 1).ToArray();
    }

    [Fact]
    public void RollPaysPlaysTheCutsceneAndUnlocksTheSelectedCat()
    {
        // Two skipBtn taps and an eight-second wait carry the roll to its reveal, where
        // bpop_selectbtn equips the won cat.
        var run = Shop(2000).Steps("wait", "2", "tap", "buyBtn", "wait", "1", "tap", "skipBtn", "tap", "skipBtn", "wait", "8",
            "tap", "bpop_selectbtn", "wait", "2");
        Assert.Equal("500", PlayerPrefs.GetString("TotalCoin2"));
        // Exactly one skin may be owned, and its id must match SelectedSkin.
        var won = Assert.Single(Owned());
        Assert.Equal(won, PlayerPrefs.GetInt("SelectedSkin"));
        Assert.Contains("analytics: catRoll currLevel 0 currChallenge 0", run.Log);
        Assert.Contains("wait 4", run.Log);
        Assert.Equal(Scenes.Shop, Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void PlaySavesTheCoinsAndGoesBackToLevel6()
    {
        var run = Shop(700).Steps("wait", "2", "tap", "play_btn", "wait", "2");
        Assert.Equal("level6", Engine.CurrentScene);
        Assert.Equal("700", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    // The stage icons are tapped one by one, and backBtn2 brings the shop back for another roll,
    // which skip plays to its reveal.
    [Fact]
    public void EachStageIconPlaysItsStageAndBackReturnsToTheShop()
    {
        var run = Shop(3000).Steps("wait", "2", "tap", "buyBtn", "wait", "2", "tap", "torch-icon", "wait", "5", "tap", "hammer-icon",
            "wait", "5", "tap", "alchemy-icon", "wait", "8", "tap", "courtin-icon", "wait", "8", "tap", "backBtn2", "wait", "2");
        Assert.Equal(2, run.Log.Count(l => l.StartsWith("crystal-melting")));
        run.Steps("tap", "buyBtn", "wait", "1", "tap", "skipBtn", "tap", "skipBtn", "wait", "14");
        Assert.Equal("0", PlayerPrefs.GetString("TotalCoin2"));
        // Both rolls log the same wait 4 line, one each.
        Assert.Equal(2, run.Log.Count(l => l == "wait 4"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void WithoutTheCoinsTheCoinShopOpens()
    {
        var run = Shop(1499).Steps("wait", "2", "tap", "buyBtn", "wait", "1");
        // One coin short of the price, the buy button opens popupMoneybuy and leaves coins and
        // skins untouched.
        Assert.Contains(Engine.Objects, o => o.name == "popupMoneybuy");
        Assert.Equal("1499", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(Owned());
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void FirstVisitGivesTheRollsCoinsAndPointsAtTheRollButton()
    {
        // Seeds only the tutorial flag with no coin entry, so the 1500 checked below is granted by
        // the shop itself.
        var run = new HostRun(Scenes.Shop, file => { PlayerPrefs.SetInt("BeforeSkill2Tutorial", 1); PlayerPrefs.Save(); });
        run.Steps("wait", "6");
        Assert.Equal("1500", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Contains(Engine.Objects, o => o.name == "focusCutsceneBg");
        run.Steps("tap", "buyBtn", "wait", "1");
        // Rolling clears the tutorial flag, sets SkinMenuExcShow and spends the whole 1500 grant.
        Assert.Equal(0, PlayerPrefs.GetInt("BeforeSkill2Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("SkinMenuExcShow"));
        Assert.Equal("0", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    // Every cat the vendor sells is owned already: the roll is a duplicate and pays 350 coins back.
    [Fact]
    public void ADuplicateCatPaysCoinsBack()
    {
        // Ids 1 to 35 as strings, so the seeding marks every skin that Owned() scans.
        var all = Enumerable.Range(1, 35).Select(i => "" + i).ToArray();
        var run = Shop(1500, all).Steps("wait", "2", "tap", "buyBtn", "wait", "1", "tap", "skipBtn", "tap", "skipBtn", "wait", "14");
        // 1500 minus the 1500 roll is 0, and the 350 refund leaves 350.
        Assert.Equal("350", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }
}
