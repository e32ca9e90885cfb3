/*
 * Shows the word to write by adopting its object as a child and playing its name audio. It also
 * turns three failed drops into a warning sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WritingTrainingWord : MonoBehaviour
{
    AudioSource trainingWordAudioSource;
    [SerializeField]
    private WritingWord trainingWord;
    public WritingWord TrainingWord
    {
        get
        {
            return trainingWord;
        }

        set
        {
            trainingWord = value;
            value.gameObject.transform.parent = gameObject.transform;
            trainingWord.gameObject.GetComponent<Image>().sprite = trainingWord.mainPic;
            trainingWordAudioSource = trainingWord.gameObject.GetComponent<AudioSource>();
            // When the word has no name clip, the AudioSource keeps its existing clip.
            if (trainingWord.nameAudioClip != null)
            {
                trainingWordAudioSource.clip = trainingWord.nameAudioClip;
            }
            PlayWordAudioClip();
        }
    }


    void Update()
    {
        // This is polled every frame and reset to 0, so the warning plays once per three failures.
        if(CharacterSlot.threeFailed==3)
        {
			AudioManager.playWarningSound();
            CharacterSlot.threeFailed = 0;
            
            Debug.Log("three sound played");
        }
    }

    
    public void ReloadWord(WritingWord newWord)
    {
        if (transform.childCount > 0)
        {
            // Destroy takes effect at frame end, so childCount stays fixed and each index reaches
            // a different child.
            for (int i = 0; i < transform.childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
        TrainingWord = newWord;
    }
    
    public void PlayWordAudioClip()
    {
        trainingWordAudioSource.Play();
    }
}
