using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Text;

public class WritingWordLoader : MonoBehaviour {
	/*
	 * Varible declarations
	 */
	//GameObject variables
	public GameObject WritingWordPrefab;
	public GameObject characterPrefab;
	//String variables
	[SerializeField]
	private string categoryName;
	//List variables
	public List<WritingWord> mWords = new List<WritingWord>();
	/*
	 * End of varible declarations
	 */
	/*
	 * Method : Awake()
	 * ---------------------------------------------------------------
	 * Reads the names of the images in the selected category, then
	 * creates the WritingWord objects and adds them to the list.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	private void Awake (){
		// Uses the category chosen in CategoryLoader, so that choice must be made before this
		// object wakes.
		categoryName = CategoryLoader.SelectedCategoryName;
		// Read Images From Resources folder
		Sprite[] sprites = Resources.LoadAll<Sprite>(categoryName); // load all sprites of the category from resources
		foreach(Sprite form in sprites){
			if(!form.name.Equals(categoryName)){
				// Names without digits are words. Sprites with digits, such as the "22" pictures,
				// are skipped here.
				if(!form.name.Any(char.IsDigit)){
					GameObject go = Instantiate(WritingWordPrefab,this.gameObject.transform);
					WritingWord word = go.GetComponent<WritingWord>();
					// The audio path is "<category>/<word>", for example "animal/cat".
					// Resources.Load returns null when no clip exists at that path.
					StringBuilder audioNameBuilder = new StringBuilder(categoryName);
					audioNameBuilder.Append("/");
					audioNameBuilder.Append(form.name);
					AudioClip audioClip = Resources.Load<AudioClip>(audioNameBuilder.ToString()); //loading audio of selected word
					StringBuilder picNameBuilder = new StringBuilder(categoryName);
					picNameBuilder.Append("/");
					picNameBuilder.Append(form.name);
					// The picture shown is the word's sprite name with "22" appended, for example
					// "animal/cat22".
					picNameBuilder.Append("22");
					Sprite mainPic = Resources.Load<Sprite>(picNameBuilder.ToString());
					word.Initilize(form.name,mainPic,characterPrefab,audioClip);
					mWords.Add(word);
				}
			}
		}
	}
	/* 
	 * Method : PopSingleWord()
	 * ---------------------------------------------------------------
	 * Returns a random WritingWord from the list and removes it from
	 * the list.
	 *  
	 * returns WritingWord
	 * ---------------------------------------------------------------
	 * */
	public WritingWord PopSingleWord(){
		if(mWords.Count > 0){
			// The maximum is excluded, so num is always a valid index.
			int num = UnityEngine.Random.Range(0,mWords.Count);
			WritingWord temp = mWords[num];
			mWords.Remove(temp);
			return temp;
		}
		return null;
	}
}
