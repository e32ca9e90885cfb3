using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Linq;

/// <summary>
/// Holds the reading cards of one round. The picked word and the count are static, so all instances
/// share them.
/// </summary>
public class ReadingWordHolder : MonoBehaviour {
	/*
	 * Varible declarations
	 */
	//List variables
	[SerializeField]
	private List<ReadingWord> readingWords = new List<ReadingWord>();
	private List<ReadingWord> guessedWords = new List<ReadingWord>();
	//Int variables
	private static int wordCount = 0;
	//Others
	private static ReadingWord currentTrainingWord;
	/*
	 * End of varible declarations
	 */

	/*
	 * Constructor : Initilize 
	 * ---------------------------------------------------------------
	 * Words are added to the list, then moved one by one in random
	 * order under this object with their main picture shown.
	 * 
	 * returns void
	 * ---------------------------------------------------------------
	 * */

	public void Initilize (List<ReadingWord> words){
		wordCount = words.Count;
		if(wordCount > 0){
			foreach(ReadingWord word in words){
				AddReadingWord(word);
			}
			//Words are being moved in random order
			for(int j =0;j<readingWords.Count ;j++){
				// The int overload excludes the maximum: with 3 words left, i is 0, 1 or 2.
				int i = UnityEngine.Random.Range(0,words.Count);
				words[i].gameObject.transform.parent = gameObject.transform;
				words[i].GetComponent<Image>().sprite = words[i].mainPic;
				words.Remove(words[i]);


			}
		}
	}


	
	/*
	 * Method : DeleteWordHasBeenGuessed()
	 * ---------------------------------------------------------------
	 * When a wordcard has been guessed, it is removed from the list,
	 * disabled and greyed out.
	 *  
	 *  returns bool
	 * ---------------------------------------------------------------
	 * */
	public bool DeleteWordHasBeenGuessed(){
		// Requires a word already picked by GetRandomReadingWord, and matches it by name rather
		// than by reference. Returns true while words remain, and false after the last one, when
		// the list is cleared.
		bool status = false;
		foreach(ReadingWord word in readingWords){
			if(word.name.Equals(currentTrainingWord.name)){
				guessedWords.Add(word);
                // Removing inside the foreach is allowed only because the loop breaks right after.
                // Another pass would make the enumerator throw.
                RemoveReadingWord(word);
                word.GetComponent<Button>().interactable = false;
                word.GetComponent<Image>().color = Color.grey;
                // Cleared so that the next guess needs a fresh pick.
                currentTrainingWord = null;
                break;
			}
		}
		// The count is refreshed only while words remain. After the last guess it keeps its old
		// value.
		if(readingWords.Count > 0){
			wordCount = readingWords.Count;
			status = true;
		}else{
			Debug.Log("Do u want destroy card at end?:)");
			ClearReadingWords();
			status = false;
		}
		return status;
	}
	/* 
	 * Method : AddReadingWord(ReadingWord word)
	 * ---------------------------------------------------------------
	 *  Accepts ReadingWord object and stors it in a List object to be
	 *  used through out the OBJ!
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	public void AddReadingWord(ReadingWord word){
		readingWords.Add(word);
	}
	/* 
	 * Method : RemoveReadingWord(ReadingWord word)
	 * ---------------------------------------------------------------
	 * 
	 *  Accepts a ReadingWord object and removes that specific
	 *  object from the List.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	public void RemoveReadingWord(ReadingWord word){
		readingWords.Remove (word);
	}
	/* 
	 * Method : ClearReadingWords()
	 * ---------------------------------------------------------------
	 * 
	 *  Simply clears all the Objects in the List.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	public void ClearReadingWords(){
		if(readingWords != null){
			readingWords.Clear ();
		}
	}
	/* 
	 * Method : GetRandomReadingWord()
	 * ---------------------------------------------------------------
	 *  Retunrs a random ReadingWord object from the List.
	 *  
	 *  returns ReadingWord
	 * ---------------------------------------------------------------
	 * */
	public ReadingWord GetRandomReadingWord(){
		if(readingWords.Count > 0){
			// The picked word stays in the list until it is guessed, so it can be picked again.
			currentTrainingWord = readingWords[(UnityEngine.Random.RandomRange(0, readingWords.Count))];
			return currentTrainingWord;
		}else
			return null;
	}
	
}
