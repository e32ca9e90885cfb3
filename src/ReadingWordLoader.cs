using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

public class ReadingWordLoader : MonoBehaviour {
	/*
	 * Varible declarations
	 */
	//GameObject variables
	public GameObject readingWordPrefab;
	//String variables
	private string categoryName;
	//List variables
	public List<ReadingWord> mWords = new List<ReadingWord>();
	/*
	 * End of varible declarations
	 */
	/*
	 * Method : Awake()
	 * ---------------------------------------------------------------
	 * Reads the images in the selected category, then creates the
	 * ReadingWord objects and adds them to the list.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	private void Awake (){
		// Uses the category chosen in CategoryLoader, so that choice must be made before this
		// object wakes.
		categoryName = CategoryLoader.SelectedCategoryName;
		Sprite[] sprites = Resources.LoadAll<Sprite>(categoryName);
		foreach(Sprite form in sprites){
			// A sprite named exactly like the category is not a word and is skipped.
			if(!form.name.Equals(categoryName)){
				// Names without digits are words. Names with digits are extra pictures of a word
				// that was already added.
				if(!form.name.Any(char.IsDigit)){
					GameObject go = Instantiate(readingWordPrefab,this.gameObject.transform);
					ReadingWord word = go.GetComponent<ReadingWord>();
					word.Initilize(form.name,form,null,null);
					mWords.Add(word);
				}else{
					foreach(ReadingWord word in mWords){
						// One extra character sets wordPic and two set bigpic: for the word "cat",
						// "cat1" becomes its wordPic and "cat12" its bigpic. A picture loaded
						// before its word matches nothing.
						if(form.name.Contains(word.name) && form.name.Length-1 == word.name.Length){
							word.wordPic = form;
						}else
							if(form.name.Contains(word.name) && form.name.Length-2 == word.name.Length){
							word.bigpic = form;					
						}
					}
				}
			}
		}
	}
	/* 
	 * Method : PopSingleWord()
	 * ---------------------------------------------------------------
	 * Returns a random ReadingWord from the list and removes it from
	 * the list.
	 *  
	 * returns ReadingWord
	 * ---------------------------------------------------------------
	 * */
	public ReadingWord PopSingleWord(){
		if(mWords.Count > 0){
			// The maximum is excluded, so num is always a valid index.
			int num = UnityEngine.Random.Range(0,mWords.Count);
			ReadingWord temp = mWords[num];
			mWords.Remove(temp);
			return temp;
		}
		return null;
	}
}
