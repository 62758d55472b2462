/*
 * Drives the main-menu2 scene through HostRun steps (waits, taps, scene loads) and checks
 * LevelSelect's private world index, object positions, camera zoom and saved prefs. Select and X
 * search Engine.Objects afresh on every call, so after a scene reload they return the new scene's
 * objects. Each test starts its own run and ends by asserting that no errors were logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    static LevelSelect Select()
    {
        return Engine.Objects.Single(o => o.name == "LevelSelect").GetComponent<LevelSelect>();
    }

    /// <summary>
    /// Single throws if no object, or more than one, has this name.
    /// </summary>
    static float X(string name)
    {
        return Engine.Objects.Single(o => o.name == name).transform.position.x;
    }

    [Fact]
    public void BrowseTheWorlds()
    {
        // The 1.2 s wait lets the world slide finish before positions are read; a tap 0.3 s in
        // still lands mid-move.
        var run = new HostRun("main-menu2").Steps("wait", "1.5", "tap", "shop-btn-right", "wait", "1.2");
        var select = Select();
        Assert.Equal(1, Fields.Get<int>(select, "currWorld"));
        // worldHolder moves 10 units left per world: world 1 at -10, world 5 at -50, world 0 at 0.
        Assert.Equal(-10f, X("worldHolder"), 3);
        Assert.Equal(0.48f, X("barIco"), 3);

        run.Steps("tap", "menu-play", "wait", "1");
        // Play zooms the camera in to 0.1; the exit button brings it back to 1.6 and turns the
        // play button's collider back on.
        Assert.Equal(0.1f, Camera.main.orthographicSize, 3);
        run.Steps("tap", "btn-lvl-exit", "wait", "1");
        Assert.Equal(1.6f, Camera.main.orthographicSize, 3);
        Assert.True(select.btnPlay.GetComponent<BoxCollider2D>().enabled);

        run.Steps("tap", "CatHeadAC");
        Assert.True(GameObject.Find("laserMask").GetComponent<SpriteRenderer>().enabled);
        // back_btn2 reloads main-menu2, so a new LevelSelect replaces the one held in select.
        run.Steps("wait", "0.2", "tap", "back_btn2", "wait", "0.5");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.NotSame(select, Select());
        Assert.Empty(run.Errors());
    }

    // World 0 to the left wraps to world 5 and back to the right to world 0.
    [Fact]
    public void WorldIndexWrapsAtBothEnds()
    {
        var run = new HostRun("main-menu2").Steps("wait", "1.5", "tap", "shop-btn-left", "wait", "1.2");
        Assert.Equal(5, Fields.Get<int>(Select(), "currWorld"));
        Assert.Equal(-50f, X("worldHolder"), 3);
        Assert.Equal(2.4f, X("barIco"), 3);
        run.Steps("tap", "shop-btn-right", "wait", "1.2");
        Assert.Equal(0, Fields.Get<int>(Select(), "currWorld"));
        Assert.Equal(0f, X("worldHolder"), 3);
        Assert.Equal(-1.18f, X("barIco"), 3);
        Assert.Empty(run.Errors());
    }

    // A second swap tap while the world is still moving is ignored.
    [Fact]
    public void SwapTapsWaitForTheMoveToEnd()
    {
        // The second right tap comes while the first move is still running, so the index stays at
        // 1 rather than 2.
        var run = new HostRun("main-menu2").Steps("wait", "1.5", "tap", "shop-btn-right", "wait", "0.3", "tap", "shop-btn-right", "wait", "1.2");
        Assert.Equal(1, Fields.Get<int>(Select(), "currWorld"));
        Assert.Equal(-10f, X("worldHolder"), 3);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void PickALevelWithTheTutorial()
    {
        var run = new HostRun("main-menu2").Steps("wait", "1.5", "tap", "btnLvl", "wait", "0.5");
        // The open popup sits at y 1.9; once closed it slides up to 6.85.
        Assert.Equal(1.9f, Select().popupObj.transform.position.y, 3);
        run.Steps("tap", "popupbtn", "wait", "0.6", "tap", "yesbtn", "wait", "3");
        Assert.Equal("level6", Engine.CurrentScene);
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialMode"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelMode"));
        Assert.Empty(run.Errors());
    }

    // Closing the question turns its buttons off; closing the popup slides it away; nothing loads.
    [Fact]
    public void ClosingLoadsNoLevel()
    {
        // yesbtn is tapped after closeTutorial, so it does nothing and TutorialMode is never
        // saved.
        var run = new HostRun("main-menu2").Steps("wait", "1.5", "tap", "btnLvl", "wait", "0.5", "tap", "popupbtn", "wait", "0.6",
            "tap", "closeTutorial", "wait", "0.5", "tap", "yesbtn", "tap", "closeSelect", "wait", "3");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Equal(6.85f, Select().popupObj.transform.position.y, 3);
        Assert.False(PlayerPrefs.HasKey("TutorialMode"));
        Assert.Empty(run.Errors());
    }

    // Reached from the intro, the map's sounds go through the AudioSource kept from the intro.
    [Fact]
    public void PickALevelAfterTheIntro()
    {
        // nobtn saves TutorialMode 0, where yesbtn saves 1; both load level6 with LevelMode 0.
        var run = new HostRun(Scenes.Intro).Steps("wait", "3", "tap", "skip", "wait", "1.5",
            "tap", "btnLvl", "wait", "0.5", "tap", "popupbtn", "wait", "0.6", "tap", "nobtn", "wait", "3");
        Assert.Equal("level6", Engine.CurrentScene);
        Assert.Equal(0, PlayerPrefs.GetInt("TutorialMode"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelMode"));
        Assert.Empty(run.Errors());
    }
}
