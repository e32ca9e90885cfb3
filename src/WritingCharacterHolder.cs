using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Linq;

/// <summary>
/// Lays out the letters of one word in random order and reports when all of them have been dropped.
/// </summary>
public class WritingCharacterHolder : MonoBehaviour {
	/*
	 * Varible declarations
	 */
	//List variables
	[SerializeField]
	private List<WritingWordCharacter> characters = new List<WritingWordCharacter>();
	//Int variables
	public static int characterCount = 0;

	/*
	 * End of varible declarations
	 */
	/*
	 * Constructor : Initilize 
	 * ---------------------------------------------------------------
	 * Characters are added to the list, then moved one by one in
	 * random order under this object with their main picture shown.
	 * 
	 * returns void
	 * ---------------------------------------------------------------
	 * */
	public void Initilize (List<WritingWordCharacter> inputCharacters){
		if(inputCharacters.Count > 0){
		// Only the log line is inside this loop. The count below is set once.
		foreach (WritingWordCharacter item in inputCharacters)
			Debug.Log("input char >> "+ item.name);
			// The count starts at the input size and drops by one for each "_", which is never
			// added: 5 inputs with one "_" give 4.
			characterCount = inputCharacters.Count;
			foreach(WritingWordCharacter character in inputCharacters){
                if (character.name != "_")
                {
                    AddCharacter(character);
                }
                else
                {
                    characterCount--;
                }
			}
			Debug.Log(" characters added in characterHolder "+characters.Count);
			// Each pass removes one entry, so the Count guard ends the loop once every letter has
			// been placed or skipped.
			for(int j =0;j <= characterCount && characters.Count > 0;j++){
				int i = UnityEngine.Random.Range(0,characters.Count);
                if (characters[i].name != " ")
                {
                    characters[i].gameObject.transform.parent = gameObject.transform;
                    characters[i].GetComponent<Image>().sprite = characters[i].mainPic;
                    Debug.Log(" removing character from list characterHolder" + characters[i].name);
                    characters.RemoveAt(i);
                }
                else
                {
                    // A space is removed from the list without being placed, but it is still
                    // counted in characterCount.
                    Debug.Log(" Space Char Detected...");
                    characters.RemoveAt(i);
                }
            }
			// Only the list is emptied. The placed letters stay children of this object.
			ClearCharacters();
		}
	}

	public void ReloadCharacters(List<WritingWordCharacter> inputCharacters){
		foreach (WritingWordCharacter item in inputCharacters)
			Debug.Log("input char >> "+ item.name);
		if(transform.childCount > 0){
			for(int i =0;i < transform.childCount;i++){
				// Destroyed children remain until the end of the frame, so the new letters sit
				// beside them for that frame.
				Destroy(transform.GetChild(i).gameObject);
			}
		}
		ClearCharacters();
		Initilize(inputCharacters);
	}

	/*
	 * Method : AddCharacter(WritingWordCharacter character)
	 * ---------------------------------------------------------------
	 * 
	 *  Accepts WritingWordCharacter object and stors it in a List object to be
	 *  used through out the OBJ!
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	public void AddCharacter(WritingWordCharacter character){
		characters.Add (character);
	}
	/* 
	 * Method : RemoveCharacter()
	 * ---------------------------------------------------------------
	 * 
	 *  when a characterItem has been dropped the count of remaining
	 *  characters is decreased. If there are no more characterItems
	 *  an encouragement sound is played and the "WordHasBeenWrote"
	 *  message is sent upwards.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	public void RemoveCharacter(){
		// Each drop lowers the count. At zero or below, the message is sent again on every call.
		characterCount--;
		if(characterCount <= 0){
			AudioManager.playEncouragementSound();
			SendMessageUpwards("WordHasBeenWrote");
		}
	}
	/* 
	 * Method : ClearCharacters()
	 * ---------------------------------------------------------------
	 * 
	 *  Simply clears all the Objects in the List.
	 *  
	 *  returns void
	 * ---------------------------------------------------------------
	 * */
	private void ClearCharacters(){
		if(characters != null){
			characters.Clear();
		}
	}
    }
