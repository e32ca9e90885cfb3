/*
 * Builds one child letter object for each non-space character of a word. For each letter it picks
 * a sprite name from the letter's position and from whether the previous character connects, then
 * loads "h/" plus that name from Resources. The letters are kept in characters in word order.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class WritingWord : MonoBehaviour
{
    public string name;
    public Sprite mainPic;
    public AudioClip nameAudioClip;
    public List<WritingWordCharacter> characters = new List<WritingWordCharacter>();


    public void Initilize(string name, Sprite mPic, GameObject characterPrefab,AudioClip nameAudioClip)
    {
        this.name = name;
        mainPic = mPic;
        this.nameAudioClip = nameAudioClip;
        char[] characterss = name.ToCharArray();
        gameObject.name = name;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1);
		for (int i = 0; i < characterss.Length; i++)
		{
            // Removes a child named "_" if there is one. When none exists, FindChild returns null,
            // the .gameObject access throws, and the empty catch swallows the exception.
            try
            {
                Destroy(gameObject.transform.FindChild("_").gameObject);
            }
            catch
            {
            }
			// Spaces create no object but still count as positions, so a letter after a space is a
			// middle or last char, never a first.
			if (characterss [i].ToString () != " ")
			{
				GameObject characterObj = Instantiate (characterPrefab, gameObject.transform);
				WritingWordCharacter character = characterObj.GetComponent<WritingWordCharacter> ();
				characterSituationInWord index;
				// Last is tested before first, so a one-character name is lastChar. For "abc", a
				// is first, b is middle and c is last.
				if (i == characterss.Length - 1)
				{
					index = characterSituationInWord.lastChar;
				} else if (i == 0)
				{
					index = characterSituationInWord.firstChar;
				} else
				{
					index = characterSituationInWord.middleChar;
				}

				// Every branch below replaces this default.
				string charName = "aaaaaa";
				//first situation
				if (index.Equals (characterSituationInWord.firstChar))
				{
					charName = characterss [i].ToString ();
                    if (charName.Equals("ا"))
                    {
                        Debug.Log("is aleph");
                        // Only an initial ا in a word for which WordPointer.getexceptionWord
                        // returns non-null gets the 3 suffix.
                        string exceptionWord = WordPointer.getexceptionWord(this.name);
                        if (exceptionWord != null) { 
                            Debug.Log("it is exception word");
                            StringBuilder nameBuilders = new StringBuilder(characterss[i].ToString());
					        nameBuilders.Append("3");
					        charName = nameBuilders.ToString();
                        }
                    }
				}
				else if (index.Equals (characterSituationInWord.middleChar))
				{
					// A middle char never sits at either end, so i-1 and i+1 are in range. If the
					// previous char connects, the suffix is 2, or 4 when the next char is a space.
					// Otherwise the suffix is none (3 for ا), or 5 before a space.
					if (characterPointer.getCharacterConnectableStatus(characterss[i - 1].ToString ()))
					{
						if (characterss[i + 1].ToString () != " ")
						{
							StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
							nameBuilders.Append ("2");
							charName = nameBuilders.ToString ();
						}
						else
						{
							StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
							nameBuilders.Append ("4");
							charName = nameBuilders.ToString ();
						}
					}
					else
					{
						if (characterss[i + 1].ToString () != " ")
						{
							StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
							if(characterss[i ].ToString () == "ا"){
								nameBuilders.Append ("3");
								charName = nameBuilders.ToString ();
							}else{
								charName = nameBuilders.ToString ();
							}

						}
						else
						{
							StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
							nameBuilders.Append ("5");
							charName = nameBuilders.ToString ();
						}
					}
				}
				else if (index.Equals (characterSituationInWord.lastChar))
				{
					// The i > 0 guard handles a one-character word, which gets suffix 5.
					if (i > 0 && characterPointer.getCharacterConnectableStatus(characterss [i - 1].ToString ()))
					{
						StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
						nameBuilders.Append ("4");
						charName = nameBuilders.ToString ();
					}
					else
					{
						StringBuilder nameBuilders = new StringBuilder (characterss [i].ToString ());
						nameBuilders.Append ("5");
						charName = nameBuilders.ToString ();
					}
				}

				StringBuilder nameBuilder = new StringBuilder ("h/");
				nameBuilder.Append (charName);
				Sprite pic = Resources.Load<Sprite> (nameBuilder.ToString ());
				character.Initilize (charName, pic, index);
				characters.Add (character);
			}
		}
	}
}
