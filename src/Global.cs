/*
 * Holds game-wide settings: STAGE lives only in memory, and the other values are kept in
 * PlayerPrefs.
 */
using UnityEngine;


public static class Global
{

	public static int STAGE = 1;
	public static int LANGUAGE
	{
		get{return PlayerPrefs.GetInt("LANGUAGE");}
		set{PlayerPrefs.SetInt("LANGUAGE", value);}
	}

	public static bool SFX 
	{
	    // SFX is stored inverted, so an unset key, which reads as 0, means sound on.
	    get{if(PlayerPrefs.GetInt("SFX")==0) return true; return false;}
	    set{if(value) PlayerPrefs.SetInt("SFX", 0); else PlayerPrefs.SetInt("SFX", 1);}
	}

   public static int LAST_LEVEL_OPENED
    {
        get { return PlayerPrefs.GetInt("OPENED"); }
        set { PlayerPrefs.SetInt("OPENED", value); }
    }





}
