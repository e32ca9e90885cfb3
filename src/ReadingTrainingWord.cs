/*
 * Holds the word being trained, and each assignment also shows that word's wordPic on this
 * object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReadingTrainingWord : MonoBehaviour
{
    private ReadingWord trainingWord;
    public ReadingWord TrainingWord
    {
        get
        {
            return trainingWord;
        }

        set
        {
            trainingWord = value;
            gameObject.GetComponent<Image>().sprite = trainingWord.wordPic;
        }
    }
}
