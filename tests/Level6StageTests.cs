using UnityEngine;
using Xunit;

public class Level6StageTests
{
    // A run started from the map's "yes" (TutorialMode 1).
    static HostRun TutorialRun()
    {
        return new HostRun("level6", f => System.IO.File.WriteAllText(f, "i\tTutorialMode\t1\n"));
    }

    // J6: the controls icon starts scenario 1; at its end the first-run flag is cleared and saved.
    [Fact]
    public void TutorialRunsToItsEnd()
    {
        var run = TutorialRun().Steps("wait", "4", "tap", "tutorialBigIco1", "wait", "4", "tap", "btnR", "wait", "3", "tap", "btnL",
            "wait", "12", "tap", "btnR", "wait", "2", "tap", "btnR", "wait", "10", "tap", "btnL", "wait", "2", "tap", "btnL",
            "wait", "6", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "2", "tap", "btnL", "wait", "2", "tap", "btnR",
            "wait", "2", "tap", "btnL", "wait", "2", "tap", "btnR", "wait", "15");
        Assert.Contains("151 : end", run.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("BeforeTutorial1"));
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
}
