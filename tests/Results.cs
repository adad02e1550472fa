/*
 * Tests of the result scene: the progress it saves, how its three buttons change Global.STAGE and
 * the level, and its labels in each language.
 */
using UnityEngine;
using Xunit;

public class Results : Play
{
    /// <summary>
    /// Points of the REPEAT, NEXT and MENU buttons, from top to bottom.
    /// </summary>
    private const string Repeat = "click 0.4 0.75", Next = "click 0.4 0.55", Menu = "click 0.4 0.35";

    [Fact]
    public void ResultSavesProgressAndItsButtonsLeadOn()
    {
        Load("result");
        Assert.Equal(1, Global.LAST_LEVEL_OPENED);
        Assert.Equal("REPEAT", Text("TXT_REPEAT"));
        Run(Next);
        Assert.Equal(2, Global.STAGE);
        Assert.Equal("stage1", Application.loadedLevelName);
        // Each Load of result from stage1 keeps Global.STAGE at 2, so Repeat replays that stage.
        Load("result");
        Run(Repeat);
        Assert.Equal(2, Global.STAGE);
        Assert.Equal("stage1", Application.loadedLevelName);
        Load("result");
        Run(Menu);
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void ProgressIsNeverLoweredAndNextStopsAtTen()
    {
        // Progress 5 with stage 2 finished stays 5. At stage 10, Next changes neither the stage
        // nor the level.
        Global.LAST_LEVEL_OPENED = 5;
        Global.STAGE = 2;
        Load("result");
        Assert.Equal(5, Global.LAST_LEVEL_OPENED);
        Global.STAGE = 10;
        Load("result");
        Run(Next);
        Assert.Equal(10, Global.STAGE);
        Assert.Equal("result", Application.loadedLevelName);
    }

    [Fact]
    public void LabelsFollowTheLanguage()
    {
        // Languages 1 and 2 give different Cyrillic labels; only TXT_NEXT is checked for language
        // 2.
        Global.LANGUAGE = 1;
        Load("result");
        Assert.Equal(new[] { "ПОВТОР", "ДАЛЕЕ", "МЕНЮ" }, new[] { Text("TXT_REPEAT"), Text("TXT_NEXT"), Text("TXT_MENU") });
        Global.LANGUAGE = 2;
        Load("result");
        Assert.Equal("ДАЛI", Text("TXT_NEXT"));
    }
}
