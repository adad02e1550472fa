/*
 * Unit tests of the Button and CheckBox controls, run without the example's frame loop. Each step
 * sets Input's mouse position and held button directly, then asks the control once, so one call
 * stands for one frame.
 */
using UnityEngine;
using Xunit;

public class Controls : Play
{
    private static GameObject Picture(string name)
    {
        GameObject picture = new GameObject(name);
        picture.AddComponent<GUITexture>().texture = new Texture { name = name };
        return picture;
    }

    /// <summary>
    /// Play's constructor calls Example.Begin, which gives an 800x480 screen. On that screen (400,
    /// 240) is the centre and (100, 240) lies well to its left.
    /// </summary>
    private static bool Frame(bool held, float x, float y, Button button)
    {
        Input.mousePosition = new Vector3(x, y, 0f);
        Input.Hold(held);
        return button.isClicked();
    }

    [Fact]
    public void ButtonReportsOneClickOnReleaseInsideAndNoneAfterMovingOff()
    {
        Button button = new Button(Picture("b"), Picture("p"), new Vector2(0.5f, 0.5f), new Vector2(0.1f, 0.1f));
        Assert.False(Frame(true, 400f, 240f, button));
        Assert.True(Frame(false, 400f, 240f, button));
        Assert.False(Frame(false, 400f, 240f, button));
        Frame(true, 400f, 240f, button);
        Frame(true, 100f, 240f, button);
        // Pressed at the centre but released off it, so no click is reported.
        Assert.False(Frame(false, 100f, 240f, button));
    }

    [Fact]
    public void CheckBoxReportsOnlyTheChangeToChecked()
    {
        CheckBox box = new CheckBox(Picture("b"), Picture("p"), new Vector2(0.5f, 0.5f), new Vector2(0.1f, 0.1f));
        Input.mousePosition = new Vector3(400f, 240f, 0f);
        Input.Hold(true);
        Assert.True(box.isClicked());
        Input.Hold(false);
        // A released frame between the holds makes the second hold a new press, which reports
        // false and leaves isPressed false.
        box.isClicked();
        Input.Hold(true);
        Assert.False(box.isClicked());
        Assert.False(box.isPressed);
    }
}
