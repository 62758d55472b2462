using UnityEngine;
using Xunit;

public class Level6StageTests
{
    // A run started from the map's "yes" (TutorialMode 1).
    static HostRun TutorialRun()
    {
        return new HostRun("level6", f => System.IO.File.WriteAllText(f, "i\tTutorialMode\t1\n"));
    }

    // Taps the side button the tutorial lets through, every half second.
    static void PlayTutorial(HostRun run, float seconds)
    {
        var game = Camera.main.GetComponent<GameManager>();
        for (float t = 0; t < seconds; t += 0.5f)
        {
            run.Steps("wait", "0.5");
            var side = Fields.Get<string>(game, "tutorialBtnOnSide");
            if (side == "right_btn") run.Steps("tap", "btnR");
            if (side == "left_btn") run.Steps("tap", "btnL");
        }
    }

    // J6: the controls icon starts scenario 1; at its end the first-run flag is cleared and saved.
    [Fact]
    public void TutorialRunsToItsEnd()
    {
        var run = TutorialRun().Steps("wait", "4", "tap", "tutorialBigIco1");
        PlayTutorial(run, 95);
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
