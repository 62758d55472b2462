/*
 * Drives the level6 scene from saved prefs: each test builds a prefs writer with Player, starts a
 * HostRun on it and feeds it steps of waits, taps and keys. It then checks the saved PlayerPrefs,
 * the TextMesh labels read through Text, the run's log and its errors. Tests that restart use
 * Again, which gives the new run a copy of the first run's prefs file, to check that a setting
 * outlives the restart.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The level6 menu jobs, each from a player past the first run (level 1, 5000 coins saved).
public class Level6MenuTests
{
    /// <summary>
    /// Returns the prefs writer that HostRun takes; its file argument is not used, and the values
    /// go out through Engine.SavePrefs. The defaults are set first so a pair in `more` overrides
    /// them, as PlayerLvl 2 does in LevelTwoFocusesTheSkillLock.
    /// </summary>
    static Action<string> Player(params object[] more)
    {
        return file =>
        {
            PlayerPrefs.SetInt("PlayerLvl", 1);
            PlayerPrefs.SetInt("BeforeTutorial1", 0);
            PlayerPrefs.SetString("TotalCoin2", "5000");
            // `more` is read as key, value pairs: an int value is saved with SetInt and any other
            // is cast to string, so a value of another type throws InvalidCastException. A
            // trailing key without a value is skipped because the loop needs i + 1 < Length.
            for (int i = 0; i + 1 < more.Length; i += 2)
            {
                if (more[i + 1] is int n) PlayerPrefs.SetInt((string)more[i], n);
                else PlayerPrefs.SetString((string)more[i], (string)more[i + 1]);
            }
            Engine.SavePrefs();
        };
    }

    // The host started again on the first run's saved prefs.
    static HostRun Again(HostRun first)
    {
        // Written out before the copy so values changed during the first run are in its prefs
        // file; File.Copy with overwrite true replaces whatever the new run's path already holds.
        Engine.SavePrefs();
        return new HostRun("level6", file => File.Copy(first.PrefsFile, file, true));
    }

    static string Text(string name)
    {
        // Last picks the most recent object of that name, so a later clone wins over an earlier
        // one, and it throws when no object has the name.
        return Engine.Objects.Last(o => o.name == name).GetComponent<TextMesh>().text;
    }

    [Fact]
    public void StartUpShowsTheMenu()
    {
        var run = new HostRun("level6", Player("ExpCurrent", 25)).Steps("wait", "3");
        Assert.Equal("5000", Text("SCORE"));
        Assert.Equal("EN 1", Text("playTxt_1"));
        Assert.Equal("1", Text("levlFish_txt"));
        // Compared to 3 decimal places: ExpCurrent 25 gives a fill of 0.25.
        Assert.Equal(0.25f, Engine.Objects.Last(o => o.name == "lvlBarFill_go").transform.localScale.x, 3);
        Assert.Equal(15, PlayerPrefs.GetInt("Stamina0"));
        Assert.Equal(3, PlayerPrefs.GetInt("Graphicquality"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void LevelTwoFocusesTheSkillLock()
    {
        var run = new HostRun("level6", Player("PlayerLvl", 2, "BeforeSkill1Focus", 1)).Steps("wait", "4");
        var lockSkill = Engine.Objects.Last(o => o.name == "lockSkillUpgrade").GetComponent<LockController>();
        Assert.True(lockSkill.lockIsEnabled_bol);
        Assert.Contains(Engine.Objects, o => o.name == "focusCatMaster");
        // Its tap reveals the skill button, which leads to the first skill's lock: its tap pays 1000
        // coins, and buying the skill ends the focus hints.
        run.Steps("tap", "lockSkillUpgrade", "wait", "3", "tap", "skillBtn_go", "wait", "3", "tap", "locks_goa0", "wait", "6");
        Assert.Equal("6000", PlayerPrefs.GetString("TotalCoin2"));
        run.Steps("tap", "buy_btn", "wait", "3", "tap", "okBtn", "wait", "3");
        Assert.Equal(0, PlayerPrefs.GetInt("BeforeSkill1Focus"));
        Assert.Equal(1, PlayerPrefs.GetInt("redLaserLvl"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void OptionsMuteSoundAndMusic()
    {
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "sic_optionsbtn", "wait", "1",
            "tap", "soundTxt", "wait", "0.5");
        // The sound's mute silences the effects, not the music.
        Assert.Equal("FMOD event:/LKPP/muteFx muteFxPar = 1", run.Log.Last(l => l.Contains("mute")));
        run.Steps("tap", "musicTxt", "wait", "0.5");
        // Last takes the newest log line that mentions mute, so this checks the music tap and not
        // the earlier sound one.
        Assert.Equal("FMOD event:/LKPP/muteMusic muteMusicPar = 1", run.Log.Last(l => l.Contains("mute")));
        Assert.Equal(1, PlayerPrefs.GetInt("MuteSound"));
        Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
        Assert.Empty(run.Errors());
        var again = Again(run).Steps("wait", "1");
        Assert.Contains("sound is muted", again.Log);
        Assert.Contains("music is muted", again.Log);
        Assert.Empty(again.Errors());
    }

    [Fact]
    public void ChangeLanguageRefillsTheLabels()
    {
        var run = new HostRun("level6", Player()).Steps("wait", "3", "tap", "sic_optionsbtn", "wait", "1",
            "tap", "flagIcon_go", "wait", "1", "tap", "flagBtn_fr", "wait", "0.5", "tap", "okBtn", "wait", "1");
        Assert.Equal("fr", PlayerPrefs.GetString("SelectedLanguage"));
        Assert.Equal(0, PlayerPrefs.GetInt("PrevSelectedLanguage"));
        // StartUpShowsTheMenu reads "EN 1" on this label; the same number now follows the fr code.
        Assert.Equal("FR 1", Text("playTxt_1"));
        // The open options popup takes the new language too.
        Assert.Equal("FR 141", Text("soundTxt"));
        Assert.Empty(run.Errors());
        var again = Again(run).Steps("wait", "3");
        Assert.Equal("FR 1", Text("playTxt_1"));
        Assert.Empty(again.Errors());
    }

    [Fact]
    public void EscapeOpensTheExitPopupThatClosesOrQuits()
    {
        var run = new HostRun("level6", Player()).Steps("wait", "3", "key", "escape", "wait", "0.5");
        // Single also fails if one escape opened two popups.
        Assert.Single(Engine.Objects, o => o.name == "guiExitPopup(Clone)");
        run.Steps("tap", "ExitClose", "wait", "0.5");
        Assert.DoesNotContain(Engine.Objects, o => o.name == "guiExitPopup(Clone)");
        Assert.False(Engine.QuitRequested);
        // A second escape opens the popup again after it was closed, and exitBtn on it sets the
        // quit request.
        run.Steps("key", "escape", "wait", "0.5", "tap", "exitBtn");
        Assert.True(Engine.QuitRequested);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void FullChestPaysAndStartsTheCoolDown()
    {
        var run = new HostRun("level6", Player("showCrystalChest", 1, "chestCrystalsCollected", 7, "crystalsInChest", 45))
            .Steps("wait", "8");
        // The log's length before the tap, so Skip counts only the lines written after it.
        int tapped = run.Log.Count;
        run.Steps("tap", "moneyPile_go", "wait", "4");
        // The skill badges and the buy button are updated a second after the tap, before the
        // popup goes, and again when the menu comes back.
        Assert.Equal(4, run.Log.Skip(tapped).Count(l => l.StartsWith("focusBtnNym")));
        int coins = int.Parse(PlayerPrefs.GetString("TotalCoin2"));
        // The payout is checked as a range: 5000 plus 400 to 949 coins.
        Assert.InRange(coins, 5400, 5949);
        Assert.Equal(1, PlayerPrefs.GetInt("chestDuringCooldown"));
        // The chest held 45 crystals and 7 more are collected; after the payout it holds none and
        // the saved cap is 65.
        Assert.Equal(0, PlayerPrefs.GetInt("crystalsInChest"));
        Assert.Equal(65, PlayerPrefs.GetInt("crystalCap"));
        Assert.DoesNotContain(run.Log, l => l.Contains("has no receiver"));
        Assert.Empty(run.Errors());
        var again = Again(run).Steps("wait", "1");
        Assert.Matches(@"^\d\d:\d\d:\d\d$", Text("chestTimerCD"));
        Assert.Empty(again.Errors());
    }

    [Fact]
    public void ChestBelowTheCapKeepsTheCrystals()
    {
        // The closed chest covers its money pile: a tap there pays nothing.
        var run = new HostRun("level6", Player("showCrystalChest", 1, "chestCrystalsCollected", 7, "crystalsInChest", 10))
            .Steps("wait", "1.5", "tap", "moneyPile_go", "wait", "6.5");
        // 10 in the chest plus the 7 collected: below the cap the crystals add up instead of being
        // paid out.
        Assert.Equal(17, PlayerPrefs.GetInt("crystalsInChest"));
        Assert.Equal(0, PlayerPrefs.GetInt("showCrystalChest"));
        Assert.Equal("5000", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void CompletedAchievementPaysItsReward()
    {
        // Only the third tier of the last achievement is reached and not yet collected.
        var run = new HostRun("level6", Player("hypersCounter", 200, "Achiev13_1Com", 1, "Achiev13_2Com", 1))
            .Steps("wait", "3", "tap", "sic_highscore", "wait", "1.5", "tap", "ach_item(Clone)", "wait", "4",
                "tap", "closeBtnAchPop", "wait", "1");
        Assert.Equal(1, PlayerPrefs.GetInt("Achiev13_3Com"));
        // 5000 plus a 500 reward.
        Assert.Equal("5500", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void RateUsLaterIsSaved()
    {
        var run = new HostRun("level6", Player("ratedShowPanel", 6))
            .Steps("wait", "3", "tap", "btnYes", "wait", "2", "tap", "btnLater", "wait", "2");
        Assert.Equal("true", PlayerPrefs.GetString("ratedLater"));
        Assert.Equal(1, PlayerPrefs.GetInt("Comment"));
        // ratedShowPanel starts at 6 and is set back to 0 once later is chosen.
        Assert.Equal(0, PlayerPrefs.GetInt("ratedShowPanel"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void RateUsNoIsSaved()
    {
        var run = new HostRun("level6", Player("ratedShowPanel", 6)).Steps("wait", "3", "tap", "btnNo", "wait", "2");
        Assert.Equal("true", PlayerPrefs.GetString("ratedDeclined"));
        Assert.Equal(1, PlayerPrefs.GetInt("Comment"));
        Assert.Empty(run.Errors());
    }
}
