/*
 * Stores a word's name and three sprites, and reports the name upward when the word is chosen.
 */
using UnityEngine;

public class ReadingWord : MonoBehaviour
{
    public string name;
    public Sprite mainPic;
    public Sprite wordPic;
    public Sprite bigpic;


    public void Initilize(string name, Sprite mPic, Sprite mWordPic, Sprite bigpic)
    {
        this.name = name;
        mainPic = mPic;
        wordPic = mWordPic;
        this.bigpic = bigpic;
        gameObject.name = name;
        gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1);
    }


    public void CheckMeWithTrainingWord()
    {
        // Reaches CheckSelectedWord on this object and on every ancestor that defines it.
        SendMessageUpwards("CheckSelectedWord", name);
    }
}
