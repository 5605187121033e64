/*
 * Static helpers over PlayerPrefs integers, with initKey writing defaults on first run.
 */
using UnityEngine;

//Cơ sở dữ liệu
public class CSDL : MonoBehaviour {

	public static string score = "score";
	public static string sound = "sound";
	public static void initKey()
	{
		// Only the score key is checked, but both keys are written together.
		if (!PlayerPrefs.HasKey(score))
		{
			PlayerPrefs.SetInt(score, 0);
			PlayerPrefs.SetInt(sound, 1);
		}
	}

	public static void setIPlayPref(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static int getIPlayPref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
