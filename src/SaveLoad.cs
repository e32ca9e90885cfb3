/*
 * Static helpers that write and read integers in Unity PlayerPrefs by key name.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour {

	public static void Save(string KeyName,int Value){
		PlayerPrefs.SetInt(KeyName, Value);
	}
	public static int Load(string KeyName){

		if (PlayerPrefs.GetString (KeyName) == null) {

			return 0;
		}
		// An unset key reads as 0, since that is GetInt's default.
		return PlayerPrefs.GetInt (KeyName);

	}


}
