/*
 * Builds the level when the stage scene loads. Start instantiates the one prefab among SCENE1 to
 * SCENE10 whose number equals Global.STAGE, so a single shared scene serves every stage. A STAGE
 * outside 1 to 10 instantiates nothing.
 */
using UnityEngine;

public class SceneCreator : MonoBehaviour
{


    public GameObject SCENE1;
    public GameObject SCENE2;
    public GameObject SCENE3;
    public GameObject SCENE4;
    public GameObject SCENE5;
    public GameObject SCENE6;
    public GameObject SCENE7;
    public GameObject SCENE8;
    public GameObject SCENE9;
    public GameObject SCENE10;


	void Start ()
	{


        if (Global.STAGE == 1)
        {
            Instantiate(SCENE1);
        }


        if (Global.STAGE == 2)
        {
            Instantiate(SCENE2);
        }

        if (Global.STAGE == 3)
        {
            Instantiate(SCENE3);
        }

        if (Global.STAGE == 4)
        {
            Instantiate(SCENE4);
        }

        if (Global.STAGE == 5)
        {
            Instantiate(SCENE5);
        }

        if (Global.STAGE == 6)
        {
            Instantiate(SCENE6);
        }

        if (Global.STAGE == 7)
        {
            Instantiate(SCENE7);
        }

        if (Global.STAGE == 8)
        {
            Instantiate(SCENE8);
        }

        if (Global.STAGE == 9)
        {
            Instantiate(SCENE9);
        }

        if (Global.STAGE == 10)
            Instantiate(SCENE10);

     

	}
	
	/// <summary>
	/// Does nothing per frame; the layout is fixed once Start has run.
	/// </summary>
	void Update ()
	{
	
	}





}
