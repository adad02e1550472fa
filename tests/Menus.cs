/*
 * Tests of the menu: panels sliding and swapping, the sound checkbox and its saved setting, the
 * quit button, and the level list with its locks and page arrows. The first 40 frames let the main
 * panel slide in before its buttons are clicked; the level panel needs another 40 after Play.
 */
using UnityEngine;
using Xunit;

public class Menus : Play
{
    // Screen points (from the bottom-left) of the menu's buttons once their panel has slid in.
    private const string Play = "click 0.5 0.5", Sound = "click 0.3 0.4", Quit = "click 0.7 0.4";
    /// <summary>
    /// Points of the level panel's back and next-page buttons.
    /// </summary>
    private const string Back = "click 0.7 0.85", NextPage = "click 0.6 0.85";

    [Fact]
    public void MainPanelSlidesInAndPlayOpensTheLevelListThatBackLeaves()
    {
        Run("wait 10");
        Assert.InRange(X("MAIN_PANEL"), 0.1f, 0.9f);
        Run("wait 30", Play, "wait 40");
        Assert.Equal(0f, X("PANEL_LEVELS"));
        Assert.Equal(1f, X("MAIN_PANEL"));
        Run(Back, "wait 40");
        Assert.Equal(0f, X("MAIN_PANEL"));
        Assert.Equal(1f, X("PANEL_LEVELS"));
    }

    [Fact]
    public void SoundCheckboxSavesTheSettingThatClickSoundsObey()
    {
        // The first click saves SFX as 1, and Play's click is then silent. A second click makes
        // Global.SFX true, and the click sound plays.
        Run("wait 40", Sound);
        Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
        Run(Play, "wait 40");
        Assert.DoesNotContain("sound: click", printed.ToString());
        Run(Back, "wait 40", Sound, Play);
        Assert.True(Global.SFX);
        Assert.Contains("sound: click", printed.ToString());
    }

    [Fact]
    public void SoundSettingIsRestoredWhenTheMenuStartsAgain()
    {
        Run("wait 40", Sound);
        // Begin rebuilds the menu while the PlayerPrefs file still holds SFX 1, so the setting
        // comes back false.
        Example.Begin();
        Run("wait 40");
        Assert.False(Global.SFX);
        Assert.Equal("btnSoundPressed", GameObject.Find("btnSoundPressed").guiTexture.texture.name);
    }

    [Fact]
    public void SoundCheckboxTogglesOncePerHeldTouch()
    {
        // A touch held for 4 frames, followed by the command's frame without it, toggles the box
        // only once.
        Run("wait 40", "touch 0.3 0.4 4");
        Assert.False(Global.SFX);
        Run("touch 0.3 0.4 4");
        Assert.True(Global.SFX);
    }

    [Fact]
    public void QuitButtonQuits()
    {
        Run("wait 40", Quit);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void LocksFollowProgressAndAnOpenLevelIsPlayed()
    {
        // Begin again so the menu is built with this progress: level 3 opens, level 4 stays
        // locked, and (0.5, 0.6) is level 3's button on the first page.
        Global.LAST_LEVEL_OPENED = 2;
        Example.Begin();
        Run("wait 40", Play, "wait 40");
        Assert.False(GameObject.Find("Level3Lock").guiTexture.enabled);
        Assert.True(GameObject.Find("Level4Lock").guiTexture.enabled);
        Run("click 0.5 0.6");
        Assert.Equal(3, Global.STAGE);
        Assert.Equal("stage1", Application.loadedLevelName);
    }

    [Fact]
    public void LockedLevelsAndPageArrowsDoNothing()
    {
        // Neither the locked level nor the page arrow changes the level, the stage or the page
        // label; the "wrong" sound is printed.
        Run("wait 40", Play, "wait 40", "click 0.4 0.6", NextPage);
        Assert.Equal("menu", Application.loadedLevelName);
        Assert.Equal(1, Global.STAGE);
        Assert.Contains("sound: wrong", printed.ToString());
        Assert.Equal("1/3", Text("TXT_LEVEL_LIST"));
    }
}
