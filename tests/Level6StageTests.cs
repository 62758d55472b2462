using System.Linq;
using UnityEngine;
using Xunit;

public class Level6StageTests
{
    // A run started from the map's "yes" (TutorialMode 1).
    static HostRun TutorialRun()
    {
        return new HostRun("level6", f => System.IO.File.WriteAllText(f, "i\tTutorialMode\t1\n"));
    }

    // The controls icon starts scenario 1; at its end the first-run flag and TutorialMode are cleared and saved.
    [Fact]
    public void TutorialRunsToItsEnd()
    {
        var run = TutorialRun().Steps("wait", "4").Steps(Play.Tutorial1);
        Assert.Contains("151 : end", run.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("BeforeTutorial1"));
        Assert.Equal(0, PlayerPrefs.GetInt("TutorialMode"));
        Assert.False(Camera.main.GetComponent<GameManager>().tutorialMode_global);
        Assert.Empty(run.Errors());
    }

    // Only the side the tutorial points at moves it on: a tap on the other side does nothing.
    [Fact]
    public void TutorialIgnoresTheOtherSide()
    {
        var run = TutorialRun().Steps("wait", "4", "tap", "tutorialBigIco1", "wait", "3");
        Assert.Equal("right_btn", Fields.Get<string>(Camera.main.GetComponent<GameManager>(), "tutorialBtnOnSide"));
        run.Steps("tap", "btnL", "wait", "1");
        Assert.DoesNotContain("8 : hide_finger_r", run.Log);
        run.Steps("tap", "btnR", "wait", "1");
        Assert.Contains("8 : hide_finger_r", run.Log);
        Assert.Empty(run.Errors());
    }

    // A returning player (level 3, tutorials seen, five stages won) in a fight on stage 5.
    static HostRun Fight(params string[] prefs)
    {
        return new HostRun("level6", Players.Returning(3, 5, prefs)).Steps(Play.Fight("item2", "5"));
    }

    static bool Paused()
    {
        return Fields.Get<bool>(Camera.main.GetComponent<GameManager>(), "timePaused_globalvar");
    }

    // The third options tap brings the interstitial and starts the count again; the popup pauses
    // the fight and its close button resumes it.
    [Fact]
    public void PauseAndResume()
    {
        var run = Fight("i\tUnityHelperPopAD\t2").Steps("tap", "btnOptions", "wait", "1");
        Assert.True(Paused());
        Assert.Contains("interstitial ad", run.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("UnityHelperPopAD"));
        Assert.Contains(Engine.Objects, o => o.name == "popupGUI(Clone)");
        run.Steps("tap", "close_suare", "wait", "1");
        Assert.False(Paused());
        Assert.DoesNotContain(Engine.Objects, o => o.name == "popupGUI(Clone)");
        Assert.Empty(run.Errors());
    }

    // Restart from the pause popup: a stamina point is spent and the level count starts again at 1.
    [Fact]
    public void RestartSpendsStaminaAndStartsAgain()
    {
        var run = Fight().Steps("tap", "btnOptions", "wait", "1", "tap", "StartAgain", "wait", "10");
        Assert.Equal(13, PlayerPrefs.GetInt("Stamina0"));
        Assert.Equal(1f, Fields.Get<float>(Camera.main.GetComponent<GameManager>(), "currentLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("StartAgainGame"));
        Assert.False(Paused());
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // Home from the pause popup saves the coin counter and reloads the level6 menu.
    [Fact]
    public void HomeSavesTheCoinsAndReloadsTheMenu()
    {
        var run = Fight().Steps("tap", "btnOptions", "wait", "1");
        GameObject.Find("SCORE").GetComponent<TextMesh>().text = "120";
        run.Steps("tap", "Home", "wait", "3");
        Assert.Equal("120", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Equal(2, run.Log.Count(l => l == "scene: level6"));
        Assert.Equal(0f, Fields.Get<float>(Camera.main.GetComponent<GameManager>(), "currentLevel"));
        Assert.Empty(run.Errors());
    }

    // A new player's first menu plays the demo fight by itself; at its end the controls icon of
    // tutorial 1 is shown, and a tap on it starts scenario 1.
    [Fact]
    public void FirstRunDemoLeadsIntoTutorial1()
    {
        var run = new HostRun("level6").Steps("wait", "3");
        var game = Camera.main.GetComponent<GameManager>();
        Assert.True(game.autoMode_bol);
        run.Steps("wait", "27");
        Assert.Contains("prepocaipse STARTED", run.Log);
        Assert.False(game.autoMode_bol);
        Assert.Equal(1, PlayerPrefs.GetInt("InterfaceTutorial1"));
        run.Steps("tap", "tutorialBigIco1", "wait", "1");
        Assert.Equal(1, Fields.Get<int>(Camera.main.GetComponent<TutorialManager>(), "activeTutorialScenario"));
        Assert.Contains("0 : disable_btns", run.Log);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // The skill tutorials (scenarios 2, 3, 4) start with the fight at player levels 1, 2 and the
    // skin-skill level (3), while their flag is still set.
    [Theory]
    [InlineData(1, "BeforeSkill1Tutorial")]
    [InlineData(2, "BeforeSkill2Tutorial")]
    [InlineData(3, "BeforeSkill3Tutorial")]
    public void SkillTutorialStartsAtItsLevel(int level, string flag)
    {
        var run = Fight("i\tPlayerLvl\t" + level, "i\t" + flag + "\t1").Steps("tap", "tutorialBigIco1", "wait", "1");
        Assert.Equal(level + 1, Fields.Get<int>(Camera.main.GetComponent<TutorialManager>(), "activeTutorialScenario"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialPause"));
        Assert.Empty(run.Errors());
    }
}
