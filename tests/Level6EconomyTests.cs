/*
 * End-to-end checks of the level6 menu's purchases and popups. Each test starts HostRun on level6
 * with prefs from Player or CatThree, taps objects by name between timed waits, then reads saved
 * prefs, texts and private fields. Last takes the newest object of a name, so a reopened popup's
 * clone is the one checked, and null means none of that name remains. The static VideoReady and
 * Paid flags on JsCallUnityHelperCs switch on the video and store answers; tests that set them
 * clear them in finally. Every test ends by asserting that nothing logged an exception.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The level6 menu's economy jobs, each from a player at level 16 with every tutorial and focus
// done and 5000 coins saved.
public class Level6EconomyTests
{
    /// <summary>
    /// Lines in more come after the defaults, and a later line of a key wins, so a test can
    /// override level 16 or the 5000 coins, as the 100-coin test does.
    /// </summary>
    static Action<string> Player(params string[] more)
    {
        return Players.PastTutorials(new[] { "i\tPlayerLvl\t16", "s\tTotalCoin2\t5000" }.Concat(more).ToArray());
    }

    // Cat 3 (not a campaign cat) owned and chosen, with its stamina and refill date.
    static Action<string> CatThree(int stamina, double refillInSeconds)
    {
        // StaminaCd3 uses DateTime's default local ToString, read back below with DateTime.Parse:
        // a negative refillInSeconds puts the refill in the past, a positive one ahead.
        return Player("i\tSkinOwned3\t1", "i\tSelectedSkin\t3", "i\tStamina3\t" + stamina,
            "s\tStaminaCd3\t" + DateTime.Now.AddSeconds(refillInSeconds).ToString());
    }

    /// <summary>
    /// Takes the last match in Engine.Objects, or null when no object has that name.
    /// </summary>
    static GameObject Last(string name)
    {
        return Engine.Objects.LastOrDefault(o => o.name == name);
    }

    /// <summary>
    /// Throws when no object has the name or it has no TextMesh.
    /// </summary>
    static string Text(string name)
    {
        return Last(name).GetComponent<TextMesh>().text;
    }

    static StaminaManager Stamina()
    {
        return Camera.main.GetComponent<StaminaManager>();
    }

    [Fact]
    public void UpgradeASkill()
    {
        // Skill 1 costs 150 from level 0: 5000 becomes 4850 on SCORE, redLaserLvl and
        // upgradeCounter reach 1 and the level-up popup opens; okBtn then removes it.
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "skillBtn_go", "wait", "1.5",
            "tap", "sic_skillbtn1", "wait", "1", "tap", "buy_btn", "wait", "3");
        Assert.Equal(1, PlayerPrefs.GetInt("redLaserLvl"));
        Assert.Equal(1, PlayerPrefs.GetInt("upgradeCounter"));
        Assert.Equal("4850", Text("SCORE"));
        Assert.NotNull(Last("popupSkLvlUp_prefab(Clone)"));
        run.Steps("tap", "okBtn", "wait", "1");
        Assert.Null(Last("popupSkLvlUp_prefab(Clone)"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void TooFewCoinsOpensTheCoinShop()
    {
        // With 100 coins the same purchase is not paid. The coin shop opens instead, and neither
        // the skill level nor the coin string changes.
        var run = new HostRun("level6", Player("s\tTotalCoin2\t100")).Steps("wait", "3", "tap", "skillBtn_go", "wait", "1.5",
            "tap", "sic_skillbtn1", "wait", "1", "tap", "buy_btn", "wait", "1");
        Assert.NotNull(Last("popupMoneybuy"));
        Assert.Equal(0, PlayerPrefs.GetInt("redLaserLvl"));
        Assert.Equal("100", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void SkillAtLevelTenIsNotBought()
    {
        // Skill 2 saved at level 10: buying changes neither the level nor the coins, and neither
        // popup opens.
        var run = new HostRun("level6", Player("i\tblueSphereLvl\t10")).Steps("wait", "3", "tap", "skillBtn_go", "wait", "1.5",
            "tap", "sic_skillbtn2", "wait", "1", "tap", "buy_btn", "wait", "2");
        Assert.Equal(10, PlayerPrefs.GetInt("blueSphereLvl"));
        Assert.Equal("5000", Text("SCORE"));
        Assert.Null(Last("popupSkLvlUp_prefab(Clone)"));
        Assert.Null(Last("popupMoneybuy"));
        Assert.Empty(run.Errors());
    }

    // Skill buttons open by player level: at level 5 the fifth (level 8) is still shut.
    [Fact]
    public void SkillLocksOpenByPlayerLevel()
    {
        var run = new HostRun("level6", Player("i\tPlayerLvl\t5")).Steps("wait", "3");
        Assert.True(Last("sic_skillbtn1").GetComponent<BoxCollider2D>().enabled);
        Assert.False(Last("sic_skillbtn5").GetComponent<BoxCollider2D>().enabled);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void ChooseASkin()
    {
        // With cat 3 owned, choosing it sets SelectedSkin, the cat name, StaminaManager's focus
        // and a 2/2 counter; closing hides the popup holder.
        var run = new HostRun("level6", Player("i\tSkinOwned3\t1", "i\tChallengeIteration\t5")).Steps("wait", "3", "tap", "sic_skins-icon", "wait", "1",
            "tap", "skinBtns_goa3", "wait", "1", "tap", "skinPopupCloseBtn", "wait", "1");
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedSkin"));
        Assert.Equal("cat 3", PlayerPrefs.GetString("SetCatName"));
        Assert.Equal(3, Stamina().skinFocusId);
        Assert.Equal("2/2", Text("staminaCounter_go"));
        Assert.NotNull(Last("menuSkinPrefabTempObj"));
        Assert.False(Last("popupHolder_go").activeSelf);
        // The next game is the chosen cat's: its stamina pays for the fight.
        run.Steps("tap", "ui-fight-btn", "wait", "2", "tap", "item2", "wait", "1", "tap", "goBtn", "wait", "3");
        // Fighting item2 spends one of cat 3's two stamina points, while Stamina0 reads 15.
        Assert.Equal(1, PlayerPrefs.GetInt("Stamina3"));
        Assert.Equal(15, PlayerPrefs.GetInt("Stamina0"));
        // Its rarity (legendary) gives its bonus: 20% more experience.
        Assert.Equal(20, Fields.Get<int>(Camera.main.GetComponent<GameManager>(), "skinBonusCurrExp"));
        Assert.Empty(run.Errors());
    }

    // A cat not owned is not chosen: its buy button shows its store label, and the store, unpaid, sells nothing.
    [Fact]
    public void ASkinNotOwnedIsNotChosen()
    {
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "sic_skins-icon", "wait", "1",
            "tap", "skinBtns_goa4", "wait", "1");
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedSkin"));
        Assert.Equal(0, Stamina().skinFocusId);
        Assert.Equal("cat4", Text("buyCatPriceTxt_go"));
        run.Steps("tap", "buyCatBtn_go", "wait", "1");
        // The store's refusal shows only as this exact log line.
        Assert.Contains("purchase cat4: not paid", run.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("SkinOwned4"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void StaminaComesBackAfterItsPeriod()
    {
        // Trace: stamina 0 with a refill date 60 s past gets one point back and a new future date,
        // so the counter reads 1/2.
        var run = new HostRun("level6", CatThree(0, -60)).Steps("wait", "2");
        Assert.Equal(1, PlayerPrefs.GetInt("Stamina3"));
        Assert.True(DateTime.Parse(PlayerPrefs.GetString("StaminaCd3")) > DateTime.Now);
        Assert.Equal("1/2", Text("staminaCounter_go"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void OutOfStaminaPopupAndItsButtons()
    {
        // A refill 60 s ahead keeps stamina at 0, so Fight opens the no-stamina popup instead of
        // the stage list.
        var run = new HostRun("level6", CatThree(0, 60)).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "1.5");
        var popup = Last("nostaminaPopup(Clone)");
        Assert.NotNull(popup);
        // No video is ready: the video button stays dim and pays nothing.
        Assert.Equal(0.5f, Last("staminaAdd").GetComponent<SpriteRenderer>().color.r, 3);
        run.Steps("tap", "staminaAdd", "wait", "0.5");
        Assert.Equal(0, PlayerPrefs.GetInt("Stamina3"));
        // Changing cat closes the popup and shows the skin picker's holder.
        run.Steps("tap", "changeCatStaminaBtn", "wait", "1");
        Assert.Null(Last("nostaminaPopup(Clone)"));
        Assert.True(Last("popupHolder_go").activeSelf);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void OutOfStaminaPopupCloses()
    {
        var run = new HostRun("level6", CatThree(0, 60)).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "1.5",
            "tap", "closeBtnNostaminaPop", "wait", "1");
        Assert.Null(Last("nostaminaPopup(Clone)"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void FreeCoinsNeedAVideo()
    {
        // With no video ready, the free-money collider ends disabled and the 5000 stays.
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "s-ui-freemoney", "wait", "4");
        Assert.False(Last("s-ui-freemoney").GetComponent<BoxCollider2D>().enabled);
        Assert.Equal("5000", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void FreeCoinsWithAVideoReady()
    {
        // Set before HostRun so the level has a ready video from its first frame; the flag is
        // static, so finally clears it.
        JsCallUnityHelperCs.VideoReady = true;
        try
        {
            var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "s-ui-freemoney", "wait", "4");
            // From 5000, the video pays 200 to 449, the same span AWatchedVideoPaysTheCoins sees
            // from 100.
            Assert.InRange(int.Parse(PlayerPrefs.GetString("TotalCoin2")), 5200, 5449);
            Assert.Empty(run.Errors());
        }
        finally { JsCallUnityHelperCs.VideoReady = false; }
    }

    [Fact]
    public void StoreUnpaidChangesNothing()
    {
        // Three store items tapped with nothing paid: the coins stay, and neither ShopDoubleCoin
        // nor ShopNotADS is ever written.
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "sic_home-sm", "wait", "1.5",
            "tap", "priceButtons_goa0", "tap", "priceButtons_goa5", "tap", "priceButtons_goa6", "wait", "3");
        Assert.Equal("5000", PlayerPrefs.GetString("TotalCoin2"));
        Assert.False(PlayerPrefs.HasKey("ShopDoubleCoin"));
        Assert.False(PlayerPrefs.HasKey("ShopNotADS"));
        run.Steps("tap", "closeBtn", "wait", "1");
        Assert.Null(Last("popupMoneybuy"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void StorePaid()
    {
        JsCallUnityHelperCs.Paid = true;
        try
        {
            // From 1000, the three paid items leave 11000 coins and both flags at 1. Skill 1's 150
            // then gives 10850 in prefs and on SCORE.
            var run = new HostRun("level6", Player("s\tTotalCoin2\t1000")).Steps("wait", "3", "tap", "sic_home-sm", "wait", "1.5",
                "tap", "priceButtons_goa0", "wait", "4", "tap", "priceButtons_goa5", "wait", "0.5", "tap", "priceButtons_goa6", "wait", "3");
            Assert.Equal("11000", PlayerPrefs.GetString("TotalCoin2"));
            Assert.Equal(1, PlayerPrefs.GetInt("ShopDoubleCoin"));
            Assert.Equal(1, PlayerPrefs.GetInt("ShopNotADS"));
            // A skill bought next pays its 150 from the total with the bought coins.
            run.Steps("tap", "closeBtn", "wait", "1", "tap", "skillBtn_go", "wait", "1.5", "tap", "sic_skillbtn1", "wait", "1", "tap", "buy_btn", "wait", "3");
            Assert.Equal("10850", PlayerPrefs.GetString("TotalCoin2"));
            Assert.Equal("10850", Text("SCORE"));
            Assert.Empty(run.Errors());
        }
        finally { JsCallUnityHelperCs.Paid = false; }
    }

    [Fact]
    public void LeaderboardReachesTheService()
    {
        // The call is seen only through the line it logs, which names the CatScore board.
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "LeaderboardsBtn_obj", "wait", "0.5");
        Assert.Contains("leaderboard shown: CatScore", run.Log);
        Assert.Empty(run.Errors());
    }

    [Theory]
    [InlineData("menuGuiBtnTimmy")]
    [InlineData("vendorBtnSkinpopup")]
    public void GoToTheVendor(string button)
    {
        // menuGuiBtnTimmy is on the menu itself; vendorBtnSkinpopup needs the skins icon opened
        // first. Either way the scene becomes shop and no coins are spent.
        var steps = button == "menuGuiBtnTimmy" ? new[] { "wait", "3" } : new[] { "wait", "3", "tap", "sic_skins-icon", "wait", "1" };
        var run = new HostRun("level6", Player()).Steps(steps).Steps("tap", button, "wait", "2");
        Assert.Equal("shop", Engine.CurrentScene);
        Assert.Equal("5000", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void GoToTheVendorWhenOutOfStamina()
    {
        // The no-stamina popup's vendor button loads the shop scene too.
        var run = new HostRun("level6", CatThree(0, 60)).Steps("wait", "3", "tap", "ui-fight-btn", "wait", "1.5",
            "tap", "staminavendorBtn", "wait", "2");
        Assert.Equal("shop", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }
}
