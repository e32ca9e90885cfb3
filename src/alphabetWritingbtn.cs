/*
 * Click handler that passes this button to ancestor objects through alphabetBtnClicked.
 */
using UnityEngine;

public class alphabetWritingbtn : MonoBehaviour
{


    public string name;

	public AudioClip clip;
	public int listIndex;

    public void sendMyName()
    {
		{
			Debug.Log ("clicked");
			SendMessageUpwards ("alphabetBtnClicked", this);
		}
    }
}
