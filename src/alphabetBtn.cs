/*
 * Handles a letter button click while the alphabet panel is hidden: loads the audio clip by name
 * if none is set, turns the button yellow, saves a flag for its index, then passes itself to
 * ancestor objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class alphabetBtn : MonoBehaviour
{


    public string name;
    public Sprite alphabetgroup;
	public AudioClip clip;
	public int listIndex ;
     
    public void sendMyName()
    {
		if (!alphabetManager.panelIsShow) 
        {
			if (clip == null) {
				clip = (AudioClip)Resources.Load ("Audio/h/" + name);
			}
				Debug.Log ("clicked");
				gameObject.GetComponent<Image>().color = Color.yellow;

				// The key is "z" plus listIndex, so index 3 stores z3 = 1.
				PlayerPrefs.SetInt ("z" + listIndex, 1);

				Debug.Log (PlayerPrefs.GetInt ("z" + listIndex, 0));
				SendMessageUpwards ("showAlphabets", this);

		}

    }
}
