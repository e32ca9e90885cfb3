/*
 * Shows a reward screen after a finished category. It plays a random fun sound, unlocks the next
 * category for the current genre in PlayerPrefs, and returns to Main after the sound's duration,
 * on Escape, or through backToMenu. Each exit sets MainUIController.backToCatgury before loading
 * Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class giftPageManager : MonoBehaviour {

    private float timer = 0;
    private int duration;

	// Use this for initialization
	void Start () {
        timer = 0;
        // The returned duration is compared against elapsed seconds in Update, so a value of 0
        // leaves on the first frame.
        duration = AudioManager.playRandomFunSound();
        AudioManager.stopAllLoopingSounds();
        // The genre picks the key suffix, W for Writing and R for Reading. Any other genre unlocks
        // nothing.
        if (MainUIController.SelectedGenreName == "Writing")
        {
            // Unlocks the next category in the chain fruit, family, body, animal, eat, color,
            // stationery, object, clothes, weather. For example, finishing eat sets colorW to 1.
            // weather and unknown names have no case, so nothing is set.
            switch (Category.selectedCateguryName)
            {
                case "fruit":
                    PlayerPrefs.SetInt("familyW", 1);
                    break;
                case "family":
                    PlayerPrefs.SetInt("bodyW", 1);
                    break;
                case "body":
                    PlayerPrefs.SetInt("animalW", 1);
                    break;
                case "animal":
                    PlayerPrefs.SetInt("eatW", 1);
                    break;
                case "eat":
                    PlayerPrefs.SetInt("colorW", 1);
                    break;
                case "color":
                    PlayerPrefs.SetInt("stationeryW", 1);
                    break;
                case "stationery":
                    PlayerPrefs.SetInt("objectW", 1);
                    break;
                case "object":
                    PlayerPrefs.SetInt("clothesW", 1);
                    break;
                case "clothes":
                    PlayerPrefs.SetInt("weatherW", 1);
                    break;
            }
        }
        else if (MainUIController.SelectedGenreName == "Reading")
        {
            // Uses the same chain as above, with R keys.
            switch (Category.selectedCateguryName)
            {
                case "fruit":
                    PlayerPrefs.SetInt("familyR", 1);
                    break;
                case "family":
                    PlayerPrefs.SetInt("bodyR", 1);
                    break;
                case "body":
                    PlayerPrefs.SetInt("animalR", 1);
                    break;
                case "animal":
                    PlayerPrefs.SetInt("eatR", 1);
                    break;
                case "eat":
                    PlayerPrefs.SetInt("colorR", 1);
                    break;
                case "color":
                    PlayerPrefs.SetInt("stationeryR", 1);
                    break;
                case "stationery":
                    PlayerPrefs.SetInt("objectR", 1);
                    break;
                case "object":
                    PlayerPrefs.SetInt("clothesR", 1);
                    break;
                case "clothes":
                    PlayerPrefs.SetInt("weatherR", 1);
                    break;
            }
        }
    }
    public void backToMenu()
    {
        MainUIController.backToCatgury = true;
        SceneManager.LoadScene("Main");
        AudioManager.stopAllOneShotSounds();
    }

    // Update is called once per frame
    void Update () {
        timer += Time.deltaTime;
        // timer keeps growing past duration, so this branch runs every frame until the scene
        // change takes effect.
        if (timer >= duration)
        {
            MainUIController.backToCatgury = true;
            SceneManager.LoadScene("Main");
            AudioManager.stopAllOneShotSounds();
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MainUIController.backToCatgury = true;
            SceneManager.LoadScene("Main");
            AudioManager.stopAllOneShotSounds();
        }

	}
}
