/*
 * Builds one button per configured category name under this object and locks the ones the player
 * has not unlocked for the genre chosen on the main UI. The buttons are rebuilt on Awake and again
 * whenever the main UI raises its genre flag. LoadLevel stores the chosen name in a static field
 * that the word loaders read when they wake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using System;

public class CategoryLoader : MonoBehaviour {
	[SerializeField]
	private List<string> categoryNames;
	[SerializeField]
	private GameObject categoryPrefab;
	private static string selectedCategoryName = "animal";
	public static string SelectedCategoryName
	{
		get { return selectedCategoryName; }
		set { selectedCategoryName = value; }
	}
    void setCatEnable()
    {
        // Destroy is deferred to the end of the frame, so childCount and the child indices stay
        // fixed while this loop runs.
        int count = gameObject.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        foreach (string s in categoryNames)
        {
            GameObject go = Instantiate(categoryPrefab, gameObject.transform);
            Category cate = go.GetComponent<Category>();
            if (MainUIController.SelectedGenreName.Equals("Writing"))
            {
                // The unlock key is the category name plus a genre letter, e.g. "animal" in
                // Writing reads "animalW". A missing key reads as 0, so that button is disabled
                // and greyed. Other genres leave the prefab's button state untouched.
                if (PlayerPrefs.GetInt(s + "W") == 1)
                {
                    go.GetComponent<Button>().interactable = true;
                }
                else
                {
                    go.GetComponent<Button>().interactable = false;
                    go.GetComponent<Image>().color = Color.gray;
                }
            }
            else if (MainUIController.SelectedGenreName.Equals("Reading"))
            {
                if (PlayerPrefs.GetInt(s + "R") == 1)
                {
                    go.GetComponent<Button>().interactable = true;
                }
                else
                {
                    go.GetComponent<Button>().interactable = false;
                    go.GetComponent<Image>().color = Color.gray;
                }
            }
            cate.Initilize(s);        //initializing the new button for the category in the category list
        }
    }

    private void Awake()
    {
        setCatEnable();
    }
    private void Update()
    {
        if (MainUIController.genreSelectBtnClicked)
        {
            setCatEnable();
            // Clearing the flag after rebuilding makes one genre click cause one rebuild instead
            // of one per frame.
            MainUIController.genreSelectBtnClicked = false;
        }
    }
	public void LoadLevel(string category){
		SelectedCategoryName = category;
		SendMessageUpwards("CategorySelected");
	}
}
