/*
 * Tests of stage1 as the example builds it: the layout that Global.STAGE picks, the camera's
 * opening pan, driving, the start, retry, close and the delayed result load. Play.Load runs one
 * frame on the current level before stage1 is built.
 */
using UnityEngine;
using Xunit;

public class Levels : Play
{
    private const string Close = "click 0.9 0.85";

    private static float Spin()
    {
        return GameObject.Find("WHEEL_BACK").rigidbody2D.angularVelocity;
    }

    /// <summary>
    /// Space starts at once. Then D is held one frame at a time until the car's x passes FINISH,
    /// which is placed at x 20.
    /// </summary>
    private static void PassFinish()
    {
        Run("key Space 1");
        while (X("car") <= X("FINISH"))
            Run("key D 1");
    }

    [Fact]
    public void StageBuildsOnlyTheLayoutOfTheChosenLevel()
    {
        Global.STAGE = 7;
        Load("stage1");
        // Example makes layouts named Level1 to Level10, and Instantiate appends "(Clone)" to a
        // copy's name, so only Level7(Clone) may exist.
        for (int i = 1; i <= 10; i++)
            Assert.Equal(i == 7, GameObject.Find("Level" + i + "(Clone)") != null);
    }

    [Fact]
    public void CameraPansToTheCarThenKeysAndTouchesDriveIt()
    {
        Load("stage1");
        Assert.Equal("TAP TO START", Text("INFO"));
        // Before the start D adds nothing. After the start, ten frames of D bring the spin to -40,
        // which is -4 a frame.
        Run("key D 10");
        Assert.Equal(0f, Spin());
        Assert.True(X("CAM") < 10f);
        Run("wait 45");
        Assert.Equal("PRESS BACK TO RETRY", Text("INFO"));
        Run("key D 10");
        Assert.Equal(-40f, Spin());
        Run("key A 5", "touch 0.9 0.5 5", "touch 0.1 0.5 5");
        // A adds 2 a frame (+10 over 5). A touch on the right half acts like D (-20) and one on
        // the left like A (+10).
        Assert.Equal(-40f + 10f - 20f + 10f, Spin());
        Assert.True(X("car") > 0f);
        Assert.InRange(X("CAM") - X("car"), 2f, 3f);
    }

    [Fact]
    public void TapOrSpaceStartsAtOnce()
    {
        Load("stage1");
        // Space, and later a tap, skip the pan: the camera jumps to x 3 and the run begins.
        Run("key Space 1");
        Assert.Equal("PRESS BACK TO RETRY", Text("INFO"));
        Assert.Equal(3f, X("CAM"));
        Load("stage1");
        Run("touch 0.5 0.5 1");
        Assert.Equal("PRESS BACK TO RETRY", Text("INFO"));
    }

    [Fact]
    public void ResultLoadsAboutFiftyStepsAfterTheFinish()
    {
        Load("stage1");
        PassFinish();
        Run("wait 45");
        Assert.Equal("stage1", Application.loadedLevelName);
        Run("wait 10");
        Assert.Equal("result", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeRetriesAndCloseGoesToTheMenu()
    {
        Load("stage1");
        Run("key Space 1", "key D 10", "key Escape 1");
        Assert.Equal(0f, X("car"));
        Assert.Equal("TAP TO START", Text("INFO"));
        Run(Close);
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeDoesNothingBeforeTheStartAndStopsTheFinish()
    {
        Load("stage1");
        Run("wait 5", "key Escape 1");
        Assert.True(X("CAM") < 9f);
        PassFinish();
        // The 60 frames pass the 46 to 55 the result needs after the finish, so Escape there keeps
        // stage1 and returns the car to 0.
        Run("key Escape 1", "wait 60");
        Assert.Equal("stage1", Application.loadedLevelName);
        Assert.Equal(0f, X("car"));
    }
}
