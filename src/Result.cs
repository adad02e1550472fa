/*
 * Shows the end-of-stage screen. Start sizes and translates the labels, builds three buttons and
 * records the finished stage as unlocked. Update then polls the buttons to repeat the stage, go on
 * to the next one or return to the menu.
 */
using UnityEngine;

public class Result : MonoBehaviour {

    private Button REPEAT;
    private Button NEXT;
    private Button MENU;

    public GUIText TXT_REPEAT;
    public GUIText TXT_NEXT;
    public GUIText TXT_MENU;

    public GUITexture BTN_REPEAT;
    public GUITexture BTN_NEXT;
    public GUITexture BTN_MENU;
    public GUITexture BTN_REPEAT_PRESSED;
    public GUITexture BTN_NEXT_PRESSED;
    public GUITexture BTN_MENU_PRESSED;

	void Start ()
	{
        TXT_REPEAT.fontSize = Screen.height / 10;
        TXT_NEXT.fontSize = Screen.height / 10;
        TXT_MENU.fontSize = Screen.height / 10;
        TRANSLATE();

        // The buttons share x 0.4 and stack downward from 0.25 of the screen height, measured from
        // the top, because Button flips y.
        REPEAT = new Button(BTN_REPEAT.gameObject, BTN_REPEAT_PRESSED.gameObject, new Vector2(0.4f, 0.25f), new Vector2(0.2f * Screen.height / Screen.width, 0.2f));
        NEXT = new Button(BTN_NEXT.gameObject, BTN_NEXT_PRESSED.gameObject,new Vector2(0.4f,0.45f), new Vector2(0.2f*Screen.height / Screen.width, 0.2f));
        MENU = new Button(BTN_MENU.gameObject, BTN_MENU_PRESSED.gameObject,new Vector2(0.4f,0.65f), new Vector2(0.2f*Screen.height / Screen.width, 0.2f));

        // Raising the saved value to the stage just played unlocks the next stage in the menu.
        // Finishing stage 3 with 2 saved stores 3, so stage 4 becomes selectable; replaying an
        // earlier stage never lowers the value.
        if (Global.LAST_LEVEL_OPENED < Global.STAGE)
            Global.LAST_LEVEL_OPENED = Global.STAGE;
	}
	
	void Update () 
	{
        if(REPEAT.isClicked())
            Application.LoadLevel("stage1");
        // At stage 10, NEXT is still polled, but a click loads nothing.
        if (NEXT.isClicked() && Global.STAGE < 10)
        {
            Global.STAGE ++;
            Application.LoadLevel("stage1");
        }
        if(MENU.isClicked())
            Application.LoadLevel("menu");
	}





    /// <summary>
    /// Chooses label texts by the saved LANGUAGE value of 0, 1 or 2. Any other value leaves the
    /// texts as set in the scene.
    /// </summary>
    void TRANSLATE()
    {
        #region ENG
        if (Global.LANGUAGE == 0)
        {
            TXT_REPEAT.text = "REPEAT";
            TXT_NEXT.text = "NEXT";
            TXT_MENU.text = "MENU";
        }
        #endregion


        #region RUS
        if (Global.LANGUAGE == 1)
        {
            TXT_REPEAT.text = "ПОВТОР";
            TXT_NEXT.text = "ДАЛЕЕ";
            TXT_MENU.text = "МЕНЮ";
        }
        #endregion

        #region UA
        if (Global.LANGUAGE == 2)
        {
            TXT_REPEAT.text = "ПОВТОР";
            TXT_NEXT.text = "ДАЛI";
            TXT_MENU.text = "МЕНЮ";
        }
        #endregion

    }

}
