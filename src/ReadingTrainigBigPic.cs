/*
 * Shows a given picture for two seconds with a blocking panel active, then restores the question
 * image and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ReadingTrainigBigPic : MonoBehaviour
{
    private Image myPicture;
    [SerializeField]
    private Sprite qustionImage;
    [SerializeField]
    private GameObject disablePanel;
    void Start()
    {
        myPicture = GetComponent<Image>();
    }

    void Update()
    {
	
    }

    public void setBigPic(Sprite correctPic){
        disablePanel.SetActive(true);
        // myPicture is assigned in Start, so this must run after Start.
        myPicture.sprite = correctPic;
        Invoke("changPic", 2f);
    }
    void changPic(){
        myPicture.sprite = qustionImage;
        disablePanel.SetActive(false);
    }
}
