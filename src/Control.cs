/*
 * Drives a two-wheeled vehicle that this component is attached to. Before play, the camera pans
 * left until it reaches the vehicle, or a tap or Space skips the pan. During play, keys or screen
 * halves apply wheel torque while the camera follows. Crossing the finish starts a short timer
 * that loads the result scene, and the close button returns to the menu in either state.
 */
using UnityEngine;

public class Control : MonoBehaviour 
{
    public GameObject WHEEL_BACK;
    public GameObject WHEEL_FORWARD;
    public Transform CAM;
    public Transform FINISH;

    private Button BTN_CLOSE;
    public GUITexture btnClose;
    public GUITexture btnClosePressed;

	public GUIText INFO;

    private float endTimer = 0;
    private bool isStarted = false;

	void Start () 
	{
	    BTN_CLOSE = new Button(btnClose.gameObject,btnClosePressed.gameObject,new Vector2(0.9f,0.15f),new Vector2(0.15f*Screen.height/Screen.width,0.15f));

		INFO.fontSize =  Screen.height/20;
		INFO.text = "TAP TO START";
	}
	void FixedUpdate () 
	{
        if (isStarted)
        {
            // D or a touch on the right half applies a negative (clockwise) torque of 4 to both
            // wheels. A or a touch on the left half applies a weaker opposite torque of 2.
            if (Input.GetKey(KeyCode.D) || (Input.touches.Length > 0 && Input.touches[0].position.x > Screen.width/2))
            {
                WHEEL_BACK.rigidbody2D.AddTorque(-4f);
                WHEEL_FORWARD.rigidbody2D.AddTorque(-4f);
            }
            if (Input.GetKey(KeyCode.A) || (Input.touches.Length > 0 && Input.touches[0].position.x < Screen.width/2))
            {
                WHEEL_BACK.rigidbody2D.AddTorque(2f);
                WHEEL_FORWARD.rigidbody2D.AddTorque(2f);
            }

            CAM.position = new Vector3(transform.position.x+3f, 3.1f, -15);

            if (Input.GetKey(KeyCode.Escape))
                Application.LoadLevel("stage1");

            // endTimer is zero until the finish is passed, so the timer starts only once.
            if (transform.position.x > FINISH.position.x && endTimer == 0)
            {
                endTimer = 0.02f;
            }
            if (endTimer != 0)
            {
                // The first step both sets and adds 0.02, giving 0.04. The total then passes 1
                // after about 49 more fixed steps, and the result scene loads.
                endTimer += 0.02f;
                if (endTimer > 1)
                    Application.LoadLevel("result");
            }
        }
        else
        {
            // The camera pans 0.2 units per fixed step, and play starts once it reaches the
            // vehicle's x.
            CAM.transform.position-=new Vector3(0.2f, 0f, 0f);
            if (CAM.transform.position.x <= transform.position.x)
            {
                isStarted = true;
                INFO.text = "PRESS BACK TO RETRY";
            }
            if (Input.touches.Length > 0 || Input.GetKey(KeyCode.Space))
            {
                CAM.position = new Vector3(transform.position.x + 3f, 3.1f, -15);
                isStarted = true;
                INFO.text = "PRESS BACK TO RETRY";
            }
        }


	  // Polled every step in both states, so its press and release are always tracked.
	  if(BTN_CLOSE.isClicked())
	        Application.LoadLevel("menu");

	}
}
