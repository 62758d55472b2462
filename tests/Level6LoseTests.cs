using System.Linq;
using UnityEngine;
using Xunit;

public class Level6LoseTests
{
    // A player past the first run and its tutorials (level 3: one reflex), with five stages won,
    // and whatever else the job starts from.
    static System.Action<string> Veteran(params string[] more)
    {
        return Players.Returning(3, 5, more);
    }

    static HostRun Run(System.Action<string> prefs, params string[] steps)
    {
        // Stage 5 started; the first enemy reaches the cat about 7 s in.
        return new HostRun("level6", prefs).Steps(Play.Fight("item2", "7")).Steps(steps);
    }

    static GameManager Game { get { return Camera.main.GetComponent<GameManager>(); } }

    // An enemy reaches the cat; five taps on the reflex button, once it is up, save it and play
    // goes on past the time the cat would have died.
    [Fact]
    public void ReflexTapsSaveTheCat()
    {
        var run = Run(Veteran(), "wait", "1");
        Assert.True(Fields.Get<bool>(Game, "reflexEventOn_bol"));
        // The meter runs empty over the time the reflex is failed in.
        var meter = Fields.Get<GameObject>(Game, "reflexMeter_clone").GetComponent<TransitionManager>();
        Assert.Equal(Game.reflexDuration, Fields.Get<float>(meter, "scale1Duration"));
        for (int i = 0; i < 5; i++) run.Steps("tap", "reflexBtn_pref(Clone)", "wait", "0.1");
        Assert.False(Fields.Get<bool>(Game, "reflexEventOn_bol"));
        float end = Time.time + 4;
        Play.ShootUntil(run, () => Time.time > end);
        Assert.Equal(0, Game.reflexAmount);
        Assert.False(Fields.Get<bool>(Game, "gameEnded_bol"));
        Assert.True(Game.catHead);
        Assert.Null(GameObject.Find("continuePopup_prefab(Clone)"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // With no taps the reflex runs out, the cat dies and the continue popup counts down,
    // its video button dim (no video ready); paying 400 of 500 coins continues the game and saves
    // the achievement counters: the continue and the kills so far.
    [Fact]
    public void DeathThenPayToContinue()
    {
        var run = Run(Veteran("s\tTotalCoin2\t500"), "wait", "6");
        Assert.True(Fields.Get<bool>(Game, "gameEnded_bol"));
        Assert.False(Game.catHead);
        var popup = GameObject.Find("continuePopup_prefab(Clone)").GetComponent<continuePopupController>();
        Assert.False(popup.addBtn.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0.5f, popup.addBtn.GetComponent<SpriteRenderer>().color.a);
        run.Steps("tap", "payBtn", "wait", "3");
        Assert.Equal("100", PlayerPrefs.GetString("TotalCoin2"));
        Assert.Equal("100", GameObject.Find("SCORE").GetComponent<TextMesh>().text);
        Assert.Null(GameObject.Find("continuePopup_prefab(Clone)"));
        Assert.Null(GameObject.Find("endGuiPrefab(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("continueCounter"));
        Assert.True(PlayerPrefs.GetInt("gruntsCounter") > 0);
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // The countdown runs out, the end screen shows time, stage, score, the new best,
    // coins and experience (the bar fills: level up); next saves and reloads level6.
    [Fact]
    public void EndScreenThenNext()
    {
        var run = Run(Veteran("i\tExpCurrent\t199"), "wait", "20");
        Assert.NotNull(GameObject.Find("endGuiPrefab(Clone)"));
        int score = PlayerPrefs.GetInt("CurrBest");
        Assert.True(score > 0);
        Assert.Equal("" + score, PlayerPrefs.GetString("highestBestScoreString"));
        Assert.Equal("" + score, GameObject.Find("SCORE COUNT").GetComponent<TextMesh>().text);
        Assert.Matches("^00:[0-9][0-9]$", GameObject.Find("TIME").GetComponent<TextMesh>().text);
        Assert.Equal("STAGE 5:", GameObject.Find("CHALLENGE DESC").GetComponent<TextMesh>().text);
        Assert.Equal(0, PlayerPrefs.GetInt("ExpCurrent"));
        Assert.Equal(4, PlayerPrefs.GetInt("PlayerLvl"));
        run.Steps("tap", "srp_okBtn", "wait", "1", "tap", "next-btn", "wait", "1");
        Assert.Equal("level6", Engine.CurrentScene);
        Assert.Null(GameObject.Find("endGuiPrefab(Clone)"));
        Assert.Equal(4, Camera.main.GetComponent<LevelProgressManager>().currentLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("UnityHelperExitGame"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }

    // Short of the next level, the end screen adds a quarter of the score to the saved
    // experience (not the saved experience twice, which would level up and lose it).
    [Fact]
    public void EndScreenAddsTheRoundsExperience()
    {
        Run(Veteran("i\tExpCurrent\t150"), "wait", "20");
        Assert.Equal(150 + PlayerPrefs.GetInt("CurrBest") / 4, PlayerPrefs.GetInt("ExpCurrent"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerLvl"));
    }

    // Every third end screen offers a video for coins; none is ready, so its button is
    // locked, and close takes the offer away.
    [Fact]
    public void ThirdEndScreenOffersAVideo()
    {
        var run = Run(Veteran("i\tplayADGUIPrefab\t2"), "wait", "15");
        var offer = GameObject.Find("playADGuiPrefab(Clone)").GetComponent<PlayADPopupGUI>();
        Assert.Equal(0, PlayerPrefs.GetInt("playADGUIPrefab"));
        Assert.False(offer.playADBtn.GetComponent<BoxCollider2D>().enabled);
        run.Steps("tap", "PlayADClose", "wait", "1");
        Assert.Null(GameObject.Find("playADGuiPrefab(Clone)"));
        Assert.True(!run.Errors().Any(), string.Join("\n", run.Errors()));
    }
}
