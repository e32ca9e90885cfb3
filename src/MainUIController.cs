/*
 * Drives the main menu, switching between a genres panel and a categories panel and loading the
 * chosen game scene. Its static fields outlive scene loads: SelectedGenreName picks the scene, and
 * backToCatgury makes Start open on categories once before it is cleared. backToCategories sets
 * that flag before it reloads Main. Start also reads the saved music setting and starts the
 * background loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainUIController : MonoBehaviour
{
    public static string SelectedGenreName = "Reading";
    public static bool genreSelectBtnClicked = false;
    public static bool backToCatgury = false;
    public static int IsMusicPlaying = 0;     // 0 not known yet, 1 on, 2 off

    [SerializeField]
    private GameObject genresPanel;
    [SerializeField]
    private GameObject categoriesPanel;

    void Awake()
    {
        new characterPointer();
    }

    void Start()
    {
        IsMusicPlaying = SaveLoad.Load("isMusicPlaying");
        // A 0 (nothing saved yet) counts as on, so only 2 keeps the music off.
        if (IsMusicPlaying == 0)
        {
            IsMusicPlaying = 1;
        }
        if (IsMusicPlaying == 1)
        {
            AudioManager.gameBgSound = Resources.Load("Audio/BackGroundMusic") as AudioClip;
            AudioManager.playLoopingSound(AudioManager.gameBgSound, "GamePlayBackground", 1, 1F);
        }
        showCategories(backToCatgury);
        backToCatgury = false;
    }

    void showCategories(bool show)
    {
        genresPanel.SetActive(!show);
        categoriesPanel.SetActive(show);
    }

    public void selectGenre(string genreName)
    {
        SelectedGenreName = genreName;
        genreSelectBtnClicked = true;
        showCategories(true);
    }

    public void alphabetLevelBtn()
    {
        // With the default genre this loads the scene AlphabetReading.
        SceneManager.LoadScene("Alphabet" + SelectedGenreName);
    }

    void CategorySelected()
    {
        SceneManager.LoadScene(SelectedGenreName);
    }

    public void backBtn()
    {
        showCategories(false);
    }

    // From a category's game back to the categories of its genre.
    public static void backToCategories()
    {
        // The audio object survives the scene load, so a playing effect is stopped here rather
        // than carried into the menu.
        AudioManager.stopAllOneShotSounds();
        backToCatgury = true;
        SceneManager.LoadScene("Main");
    }

    public static void LogStartLevelToAnalytics(string genre, string level)
    {
        // The analytics service can't be had here: its plain stand-in is this line.
        Debug.Log("Analytics: start level " + level + " (" + genre + ")");
    }
}
