/*
 * Wraps a GUITexture object as a push button that is polled once per step. The constructor places
 * and sizes it in viewport units, and isClicked tests the mouse, or the first touch, against its
 * rectangle. A press that ends inside the button reports true once, on the first poll after
 * release, and plays the click sound. A locked button plays the wrong sound instead and reports
 * false.
 */
using UnityEngine;

public class Button
{

    private GameObject SimpleButton;
    private GameObject ClickedButton;
    private Texture IdleTexture;
    private bool isPressed = false;
    public bool isNotLocked = true;

    private GameObject Click;
    private GameObject Wrong;

    public Button(GameObject Button, GameObject ButtonPressed, Vector2 Position, Vector2 Size)
    {
        SimpleButton = Button;
        ClickedButton = ButtonPressed;
        IdleTexture = Button.guiTexture.texture;

        // Position is measured from the top of the screen, so y is flipped into Unity's bottom-up
        // viewport space.
        SimpleButton.transform.position = new Vector3(Position.x, 1f - Position.y, 99f);
        SimpleButton.transform.localScale = new Vector3(Size.x, Size.y, 1f);

        SimpleButton.guiTexture.enabled = true;

        Click = GameObject.Find("click");
        Wrong = GameObject.Find("wrong");
    }

    public bool isClicked()
    {
        if (Input.GetMouseButton(0) || Input.touches.Length > 0)
        {
            // The rectangle is centred on the position and spans the scale as screen fractions. At
            // 800x480, position (0.9, 0.85) and size (0.09, 0.15) give x from 684 to 756 and y
            // from 372 to 444.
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
            }
            // Dragging off the button while it is held clears isPressed, so a release outside
            // cancels the click.
            if (_TouchX > _LeftEdge && _TouchX < _RightEdge && _TouchY > _BottomEdge && _TouchY < _TopEdge)
            {
                SimpleButton.guiTexture.texture = ClickedButton.guiTexture.texture;
                isPressed = true;
            }
            else
            {
                SimpleButton.guiTexture.texture = IdleTexture;
                isPressed = false;
            }
        }
        else
        {
            // Input has ended, so the result depends only on the isPressed value left by the last
            // poll made while input was held.
            SimpleButton.guiTexture.texture = IdleTexture;
            if (isPressed && isNotLocked)
            {
                if (Global.SFX)
                    Click.audio.Play();
                isPressed = false;
                return true;
            }
            else
                if (isPressed && !isNotLocked)
                {
                    isPressed = false;
                    if (Global.SFX)
                    Wrong.audio.Play();
                }
        }


        return false;
    }


}
