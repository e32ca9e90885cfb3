/*
 * Runs one reading level: Start fills the word holder from the loader and picks a random word to
 * train. CheckSelectedWord compares a chosen name with that word. A miss plays the failure sound,
 * and a match shows the word's big picture and plays encouragement. Escape returns to the
 * categories.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReadingManager : MonoBehaviour
{
    [SerializeField]
    private ReadingWordLoader wordLoader;
    [SerializeField]
    private ReadingWordHolder wordHolder;
    [SerializeField]
    private ReadingTrainingWord trainingWord;
    [SerializeField]
    private ReadingTrainigBigPic bigPic;

    void Start()
    {
        MainUIController.LogStartLevelToAnalytics("reading", CategoryLoader.SelectedCategoryName);
        wordHolder.Initilize(wordLoader.mWords);
        trainingWord.TrainingWord = wordHolder.GetRandomReadingWord();
    }

    void CheckSelectedWord(string name)
    {
        if (!name.Equals(trainingWord.TrainingWord.name))
        {
            AudioManager.playfailedsound();
            return;
        }
        bigPic.setBigPic(trainingWord.TrainingWord.bigpic);
        AudioManager.playEncouragementSound();
        // True gives another word; false loads Gift after 2 s, which leaves time for the
        // encouragement to play.
        if (wordHolder.DeleteWordHasBeenGuessed())
        {
            trainingWord.TrainingWord = wordHolder.GetRandomReadingWord();
        }
        else
        {
            Invoke("loadGift", 2f);
        }
    }

    void loadGift()
    {
        SceneManager.LoadScene("Gift");
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MainUIController.backToCategories();
        }
    }
}
