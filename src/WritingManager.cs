/*
 * Runs one writing level by showing the loader's words one at a time. showNextWord pops the next
 * word, or loads the Gift scene when none is left. It then swaps the old slots for one new slot
 * per character and reloads the training word and the character holder. WordHasBeenWrote schedules
 * the next word 2 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WritingManager : MonoBehaviour
{
    [SerializeField]
    private WritingWordLoader wordLoader;
    [SerializeField]
    private WritingTrainingWord trainingWord;
    [SerializeField]
    private WritingCharacterHolder characterHolder;
    [SerializeField]
    private GameObject slotParent;
    [SerializeField]
    private GameObject slotPrefab;

    void Start()
    {
        MainUIController.LogStartLevelToAnalytics("writing", CategoryLoader.SelectedCategoryName);
        wordLoader.gameObject.SetActive(false);     // the words wait there, unseen, for their turn
        showNextWord();
    }

    void showNextWord()
    {
        WritingWord word = wordLoader.PopSingleWord();
        if (word == null)
        {
            SceneManager.LoadScene("Gift");
            return;
        }
        // Destroy waits until the end of the frame, so childCount stays fixed through this loop
        // and every old slot is reached, while the new slots added below are spared.
        for (int i = 0; i < slotParent.transform.childCount; i++)
        {
            Destroy(slotParent.transform.GetChild(i).gameObject);
        }
        trainingWord.ReloadWord(word);
        foreach (WritingWordCharacter character in word.characters)
        {
            GameObject slot = Instantiate(slotPrefab, slotParent.transform);
            slot.GetComponent<CharacterSlot>().Initilize(character.name, character.mainPic);
        }
        characterHolder.ReloadCharacters(word.characters);
    }

    void WordHasBeenWrote()
    {
        Invoke("showNextWord", 2f);     // once the encouragement has played
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MainUIController.backToCategories();
        }
    }
}
