/*
 * Waits two seconds on the splash scene, then loads Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class splash : MonoBehaviour {
	void Start () {
		Invoke ("loadGame", 2f);
	}
	public void loadGame()
	{
		SceneManager.LoadScene("Main");
	}
	void Update ()
	{
	}
}
