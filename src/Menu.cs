/*
 * Runs the menu as two sliding panels, one with the main buttons and one with a paged grid of ten
 * level buttons. View picks the panel in use. That panel slides left from x 1 to 0, and only once
 * it has settled are its buttons polled; the other panel is parked at x 1. The sound checkbox is
 * mirrored into Global.SFX. A level button starts the shared stage scene only if that level is
 * unlocked under LAST_LEVEL_OPENED, and CheckLocks shows the matching lock icons.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	private enum VIEW
	{
	    MAIN, FIRST, SECOND,FIRD
	}
	/// <summary>
	/// Chooses which panel slides in and which buttons are polled in FixedUpdate.
	/// </summary>
	private VIEW View = VIEW.MAIN;
	
	public Transform MAIN_PANEL;


    public GUITexture btnPlay;
    public GUITexture btnSound;
    public GUITexture btnQuit;
    public GUITexture btnPlayPressed;
    public GUITexture btnSoundPressed;
    public GUITexture btnQuitPressed;

    private Button BTN_PLAY;
    private CheckBox BTN_SOUND;
    private Button BTN_QUIT;


    /// <summary>
    /// Menu's levels
    /// </summary>

    public Transform PANEL_LEVELS;

    public GUITexture btnBack;
    public GUITexture btnNext;
    public GUITexture btnPrev;
    public GUITexture btnBackPressed;
    public GUITexture btnNextPressed;
    public GUITexture btnPrevPressed; 

    private Button BTN_BACK;
    private Button BTN_NEXT;
    private Button BTN_PREV;
    
    public GUIText TXT_LEVEL_LIST;

    public GUITexture btnLevel1;
    public GUITexture btnLevel2;
    public GUITexture btnLevel3;
    public GUITexture btnLevel4;
    public GUITexture btnLevel5;
    public GUITexture btnLevel6;
    public GUITexture btnLevel7;
    public GUITexture btnLevel8;
    public GUITexture btnLevel9;
    public GUITexture btnLevel10;

    private Button LEVEL1;
    private Button LEVEL2;
    private Button LEVEL3;
    private Button LEVEL4;
    private Button LEVEL5;
    private Button LEVEL6;
    private Button LEVEL7;
    private Button LEVEL8;
    private Button LEVEL9;
    private Button LEVEL10;


    private int LEVEL_LIST = 1;


	void Start ()
	{

	    // Both panels start one unit right, at x 1. The button x values of 1.3 to 1.7 sit one unit
	    // right of 0.3 to 0.7.
	    MAIN_PANEL.position = new Vector3(1,0,0);

	    BTN_PLAY = new Button(btnPlay.gameObject, btnPlayPressed.gameObject,new Vector2(1.5f,0.5f),new Vector2(0.3f*Screen.height/Screen.width,0.3f));
	    // The sound box uses the pressed texture as idle and the plain one as checked. CHECK marks
	    // it when SFX is on, so checked means sound on.
	    BTN_SOUND = new CheckBox(btnSoundPressed.gameObject, btnSound.gameObject,new Vector2(1.3f,0.6f),new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
	    BTN_QUIT = new Button(btnQuit.gameObject, btnQuitPressed.gameObject,new Vector2(1.7f,0.6f),new Vector2(0.15f*Screen.height/Screen.width,0.15f));
        if(Global.SFX)
	    BTN_SOUND.CHECK();

        PANEL_LEVELS.position = new Vector3(1, 0, 0);
        TXT_LEVEL_LIST.fontSize =  Screen.height/20;
        // LEVEL_LIST is still 1 here, so the lock icons are set for levels 1 to 10.
        CheckLocks();
        BTN_BACK = new Button(btnBack.gameObject, btnBackPressed.gameObject, new Vector2(1.7f, 0.15f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        BTN_NEXT = new Button(btnNext.gameObject, btnNextPressed.gameObject, new Vector2(1.6f, 0.15f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        BTN_PREV = new Button(btnPrev.gameObject, btnPrevPressed.gameObject, new Vector2(1.5f, 0.15f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        // These locked buttons never report a click; releasing one plays the wrong sound instead.
        BTN_NEXT.isNotLocked = false;
        BTN_PREV.isNotLocked = false;

        // All ten buttons use btnLevel1's texture as their pressed look.
        LEVEL1 = new Button(btnLevel1.gameObject, btnLevel1.gameObject, new Vector2(1.3f, 0.4f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL2 = new Button(btnLevel2.gameObject, btnLevel1.gameObject, new Vector2(1.4f, 0.4f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL3 = new Button(btnLevel3.gameObject, btnLevel1.gameObject, new Vector2(1.5f, 0.4f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL4 = new Button(btnLevel4.gameObject, btnLevel1.gameObject, new Vector2(1.6f, 0.4f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL5 = new Button(btnLevel5.gameObject, btnLevel1.gameObject, new Vector2(1.7f, 0.4f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL6 = new Button(btnLevel6.gameObject, btnLevel1.gameObject, new Vector2(1.3f, 0.6f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL7 = new Button(btnLevel7.gameObject, btnLevel1.gameObject, new Vector2(1.4f, 0.6f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL8 = new Button(btnLevel8.gameObject, btnLevel1.gameObject, new Vector2(1.5f, 0.6f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL9 = new Button(btnLevel9.gameObject, btnLevel1.gameObject, new Vector2(1.6f, 0.6f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));
        LEVEL10 = new Button(btnLevel10.gameObject, btnLevel1.gameObject, new Vector2(1.7f, 0.6f), new Vector2(0.15f * Screen.height / Screen.width, 0.15f));


    }

	void FixedUpdate () 
	{


        if (View == VIEW.MAIN)
        {
            // From x 1, 34 steps of 0.03 carry the panel past 0 to about -0.02. The next step
            // snaps it to exactly 0 and starts polling.
            if (MAIN_PANEL.position.x > 0)
                MAIN_PANEL.position += new Vector3(-0.03f, 0f, 0f);
            else
            {
                MAIN_PANEL.position = new Vector3(0,0, 0);

                // The return value is ignored. The box's isPressed state is read instead, and SFX
                // is written only when it differs, so the saved setting follows the box.
                BTN_SOUND.isClicked();

                if (Global.SFX && !BTN_SOUND.isPressed)
                    Global.SFX = false;

                if (!Global.SFX && BTN_SOUND.isPressed)
                    Global.SFX = true;


                // Setting FIRST lets the level panel block below start sliding in this same step.
                // The main panel is parked at x 1 on the next step.
                if (BTN_PLAY.isClicked())
                    View = VIEW.FIRST;


                if (BTN_QUIT.isClicked())
                    Application.Quit();



            }

        }
        else
            MAIN_PANEL.position = new Vector3(1, 0, 0);







        if (View == VIEW.FIRST)
        {
            if (PANEL_LEVELS.position.x > 0)
                PANEL_LEVELS.position += new Vector3(-0.03f, 0f, 0f);
            else
            {
                PANEL_LEVELS.position = new Vector3(0, 0, 0);

                // On return, the level panel is parked at x 1 and the main panel slides in again
                // from there, because it was parked.
                if (BTN_BACK.isClicked())
                    View = VIEW.MAIN;
                
                #region Page Controlls
                // LEVEL_LIST stays within 1 to 3. The label shows the page as "n/3", and
                // CheckLocks refreshes the icons for the new page.
                if (BTN_NEXT.isClicked() && LEVEL_LIST < 3)
                {
                    LEVEL_LIST++;
                    TXT_LEVEL_LIST.text = LEVEL_LIST + "/3";
                    CheckLocks();
                }

                if (BTN_PREV.isClicked() && LEVEL_LIST > 1)
                {
                    LEVEL_LIST--;
                    TXT_LEVEL_LIST.text = LEVEL_LIST + "/3";
                    CheckLocks();
                }
                #endregion

                // Number of the first level on the page: page 1 gives 1, page 2 gives 11, page 3
                // gives 21.
                int level = ((LEVEL_LIST - 1) * 10) + 1;
                #region Level Controlls
                // Every level button is polled each step, so its pressed texture and release state
                // stay current even when the level cannot start.
                if (LEVEL1.isClicked())
                {
                    int st = level + 0;

                    // A level is open if it is at most one past the last finished level. With
                    // LAST_LEVEL_OPENED at 3, levels 1 to 4 start; with 0, only level 1 does.
                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        // Every level loads the same "stage1" scene, and Global.STAGE tells that
                        // scene which layout to build.
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL2.isClicked())
                {
                    int st = level + 1;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL3.isClicked())
                {
                    int st = level + 2;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL4.isClicked())
                {
                    int st = level + 3;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL5.isClicked())
                {
                    int st = level + 4;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL6.isClicked())
                {
                    int st = level + 5;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL7.isClicked())
                {
                    int st = level + 6;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL8.isClicked())
                {
                    int st = level + 7;

                    if (st <= Global.LAST_LEVEL_OPENED+ 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL9.isClicked())
                {
                    int st = level + 8;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }
                }
                if (LEVEL10.isClicked())
                {
                    // Offset 9 makes this the tenth level on the page, for example 20 on page 2.
                    int st = level + 9;

                    if (st <= Global.LAST_LEVEL_OPENED + 1)
                    {
                        Global.STAGE = st;
                        Application.LoadLevel("stage1");
                    }


                }
                #endregion

            }

        }
        else
            PANEL_LEVELS.position = new Vector3(1, 0, 0);	   



	}



    /// <summary>
    /// Shows or hides the lock icons Level1Lock to Level10Lock for the current page. j counts the
    /// icons from 1 to 10, while i carries the real level numbers.
    /// </summary>
    void CheckLocks()
    {
         int level = ((LEVEL_LIST - 1) * 10) + 1;

         int j = 1;
         for (int i = level; i < level + 10; i++)
         {
             GameObject _LOCK = GameObject.Find("Level" + j + "Lock");

             // Uses the same rule as the level buttons, so an icon is hidden exactly when its
             // button would start the level.
             if (i <= Global.LAST_LEVEL_OPENED + 1)
                 _LOCK.guiTexture.enabled = false;
             else
                 _LOCK.guiTexture.enabled = true;

             j++;
         }
     }


}
