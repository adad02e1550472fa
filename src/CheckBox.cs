using UnityEngine;

/// <summary>
/// Toggle button that flips its pressed state on each new press inside its bounds.
/// </summary>
public class CheckBox
{
    private GameObject SimpleButton;
    private GameObject ClickedButton;
    public bool isPressed;
    private Texture IdleTexture;

    /// <summary>
    /// Set only by a touch, so the release check below waits for the touches to end, not for the
    /// mouse button, after touch input.
    /// </summary>
    private bool isTouching = false;
    /// <summary>
    /// Blocks further toggles while the same press is held, so one press toggles once and not every
    /// frame.
    /// </summary>
    private bool isReadyForNext = true;

    public CheckBox(GameObject Button, GameObject ButtonPressed, Vector2 Position, Vector2 Size)
    {
        SimpleButton = Button;
        ClickedButton = ButtonPressed;
        IdleTexture = Button.guiTexture.texture;


        SimpleButton.transform.position = new Vector3(Position.x, 1f - Position.y, 99f);
        SimpleButton.transform.localScale = new Vector3(Size.x, Size.y, 1f);

        SimpleButton.guiTexture.enabled = true;
    }

    public bool isClicked()
    {


        if (Input.GetMouseButton(0) || Input.touches.Length > 0)
        {

            if (isReadyForNext)
            {
                float _LeftEdge = SimpleButton.transform.position.x * Screen.width - SimpleButton.transform.localScale.x * Screen.width / 2;
                float _RightEdge = SimpleButton.transform.position.x * Screen.width + SimpleButton.transform.localScale.x * Screen.width / 2;
                float _BottomEdge = SimpleButton.transform.position.y * Screen.height - SimpleButton.transform.localScale.y * Screen.height / 2;
                float _TopEdge = _BottomEdge + SimpleButton.transform.localScale.y * Screen.height;

                float _TouchX = Input.mousePosition.x;
                float _TouchY = Input.mousePosition.y;

                if (Input.touches.Length > 0)
                {
                    _TouchX = Input.touches[0].position.x;
                    _TouchY = Input.touches[0].position.y;
                    isTouching = true;
                }
                // A press outside the bounds leaves isReadyForNext true, so sliding onto the box
                // while held can still toggle it.
                if (_TouchX > _LeftEdge && _TouchX < _RightEdge && _TouchY > _BottomEdge && _TouchY < _TopEdge)
                {
                    isReadyForNext = false;
                    // Only the change to pressed returns true; unchecking returns false, so
                    // callers must read isPressed to see both states.
                    if (!isPressed)
                    {
                        SimpleButton.guiTexture.texture = ClickedButton.guiTexture.texture;
                        isPressed = true;
                        return true;
                    }
                    else
                    {
                        SimpleButton.guiTexture.texture = IdleTexture;
                        isPressed = false;
                    }
                }
            }

        }
        // && binds tighter than ||: the mouse up, or no touches after a touch, re-arms the box. The
        // button's state is read, not its release, since a release can fall between fixed steps.
        if (!Input.GetMouseButton(0) && !isTouching || Input.touches.Length < 1 && isTouching)
        {
            isReadyForNext = true;
        }

        return false;
    }

    /// <summary>
    /// Sets the checked look and state without sound or a reported click, for restoring saved
    /// state.
    /// </summary>
    public void CHECK()
    {
        SimpleButton.guiTexture.texture = ClickedButton.guiTexture.texture;
        isPressed = true;
    }

}
