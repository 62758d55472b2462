/*
 * Plays the space and temple scenes through HostRun and checks the objects they create, the main
 * camera's zoom and position, the field holder's position after drags, reloads counted in the run
 * log, and the exits to main-menu2. Find looks objects up by name and returns null when none
 * exists, which the tests use to assert absence.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaceTempleTests
{
    static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    [Fact]
    public void SpaceZoomsIntoTheBlueZoneAndBack()
    {
        var run = new HostRun("space").Steps("wait", "2");
        // After two seconds star_mid is absent and blue_colstar sits under spaceHolderObj, while
        // spriteShape only appears after two more.
        Assert.Null(Find("star_mid"));
        Assert.Equal(Find("spaceHolderObj").transform, Find("blue_colstar").transform.parent);
        Assert.Null(Find("spriteShape"));
        run.Steps("wait", "2");
        Assert.NotNull(Find("spriteShape"));

        run.Steps("tap", "blueZone_btn", "wait", "2");
        // Zooming in sets orthographic size 1.2 centred on (1, 1); back restores 2.2 at the
        // origin.
        Assert.Equal(1.2f, Camera.main.orthographicSize);
        // Unity's Vector3 == compares within a small tolerance, hence Assert.True rather than
        // Assert.Equal.
        Assert.True(Camera.main.transform.position == new Vector3(1, 1, -10));
        run.Steps("tap", "back_btn", "wait", "2");
        Assert.Equal(2.2f, Camera.main.orthographicSize);
        Assert.True(Camera.main.transform.position == new Vector3(0, 0, -10));

        run.Steps("tap", "reload_btn", "wait", "1");
        // Two scene: space entries, the first load plus the reload.
        Assert.Equal(2, run.Log.Count(l => l == "scene: space"));
        run.Steps("tap", "back_btn2", "wait", "1");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }

    // A drag moves the field on release by its length in pixels over 100, but not while zoomed in.
    [Fact]
    public void DragMovesTheFieldUnlessZoomed()
    {
        var run = new HostRun("space").Steps("drag", "300,0");
        var holder = Find("spaceHolderObj");
        // 300 pixels over 100 gives 3 units on x; the third argument compares to three decimal
        // places.
        Assert.Equal(3f, holder.transform.position.x, 3);
        Assert.Equal(0f, holder.transform.position.y, 3);

        run.Steps("tap", "blueZone_btn", "wait", "1", "drag", "0,-300");
        // The 300-pixel vertical drag while zoomed leaves y at 0.
        Assert.Equal(0f, holder.transform.position.y, 3);
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void TemplePaysTheSuperCrystalAndEndsInTheMenu()
    {
        var run = new HostRun("temple").Steps("wait", "8", "tap", "btnTemple", "wait", "5");
        Assert.NotNull(Find("superCrystalAward(Clone)"));
        run.Steps("tap", "btnTemple", "wait", "1.5");
        var paid = Engine.Objects.Single(o => o.name == "superAwardNumber(Clone)").GetComponent<TextMesh>().text;
        // The payout text carries a leading plus sign, stripped before parsing, and must fall
        // between 100 and 499.
        Assert.InRange(int.Parse(paid.TrimStart('+')), 100, 499);
        Assert.Null(Find("superCrystalAward(Clone)"));
        run.Steps("wait", "3.5");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }

    // The temple button does nothing until the opening sequence has handed it back.
    [Fact]
    public void TempleButtonWaitsForTheOpening()
    {
        var run = new HostRun("temple").Steps("wait", "2", "tap", "btnTemple", "wait", "6");
        Assert.Null(Find("superCrystalAward(Clone)"));
        run.Steps("tap", "btnTemple", "wait", "5");
        Assert.NotNull(Find("superCrystalAward(Clone)"));
        Assert.Empty(run.Errors());
    }

    [Fact]
    public void TempleReplaysAndExits()
    {
        var run = new HostRun("temple").Steps("wait", "2", "tap", "btnReplay", "wait", "3");
        // The first load and the replay each log scene: temple.
        Assert.Equal(2, run.Log.Count(l => l == "scene: temple"));
        run.Steps("tap", "btnExit", "wait", "1");
        Assert.Equal("main-menu2", Engine.CurrentScene);
        Assert.Empty(run.Errors());
    }
}
