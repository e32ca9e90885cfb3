/*
 * Drives a Unity alphabet reading screen. On start it reads per-letter progress flags "z0" to
 * "z31" from PlayerPrefs, tints the matching buttons yellow, and applies the saved music state to
 * the mute button. Tapping a letter calls showAlphabets, which lowers the background music, plays
 * the letter's clip, shows its group sprite on the panel and schedules hidePanel after the clip's
 * rounded length. The music toggle flips the shared MainUIController.IsMusicPlaying between 1 (on)
 * and 2 (off) and saves it. Escape or the back button restores volume when music is on and loads
 * the Main scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class alphabetManager : MonoBehaviour {



    [SerializeField]
    private GameObject panel;

    private Sprite[] alphabetSprite;


    /// <summary>
    /// Whole seconds of the last played clip, also used as the delay before hidePanel; a 2.6 s clip
    /// gives 3.
    /// </summary>
    public int clipDiuration;

    private int timer;

    [SerializeField]
    private GameObject alphaPrefabs;

    [SerializeField]
    private GameObject alphabetparent;

    [SerializeField]
    private Sprite emptyAlphabetGroup;

    /// <summary>
    /// Start indexes this by progress slot 0 to 31, so it must already hold at least 32 entries
    /// then.
    /// </summary>
    [SerializeField]
    private List<alphabetBtn> alphabetbtList = new List<alphabetBtn>();

    [SerializeField]
    private Button musicBtnAlphabetReading;
    [SerializeField]
    private Sprite musicOn, musicOff;

    public bool clearPref = false;

    /// <summary>
    /// One progress flag per slot, filled in Start; 1 means that letter is shown yellow.
    /// </summary>
    public List<int> z = new List<int>();

    public static int alphaReadingLock = 1;

    /// <summary>
    /// True exactly while IsMusicPlaying is 2; static, so it outlives this scene.
    /// </summary>
    public static bool musicIsMute = false;

    private bool tempIsSet = false;
    private int TempInx = 0;
    /// <summary>
    /// True between showPanel and hidePanel; musicBtnfunc checks it so unmuting mid-clip keeps the
    /// music lowered.
    /// </summary>
    public static bool panelIsShow = false;

    /// <summary>
    /// Returns true if any of the 32 slots is 0, which includes keys never saved because GetInt
    /// defaults to 0; it scans every slot without stopping early.
    /// </summary>
    bool checkcatguryBtnIsLockForReading()
    {
        bool isLocked = false;
        for (int i = 0; i < 32; i++)
        {
            if(PlayerPrefs.GetInt("z" + i )== 0)
            {
                isLocked = true;
                
            }
        }
        return isLocked;

    }

    /// <summary>
    /// Records the skip and sets fruitR, then leaves the scene through backBtn.
    /// </summary>
    public void skipRLevel()
    {
        
        PlayerPrefs.SetString("skipR", "true");
        PlayerPrefs.SetInt("fruitR", 1);
        backBtn();
    }
    void Start () {
        MainUIController.LogStartLevelToAnalytics("reading", "alphabet");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        // Reads 0 when the key has never been saved.
        alphaReadingLock = PlayerPrefs.GetInt("alphaReadingLock");

        for (int x = 0; x < 32; x++)
        {
            z.Add(PlayerPrefs.GetInt("z" +x, 0));
            if(z[x] == 1)
            {
                alphabetbtList[x].gameObject.GetComponent<Image>().color = Color.yellow;
            }
        }
       
        // 0 means nothing has been saved yet, so a fresh install starts with music on.
        MainUIController.IsMusicPlaying = SaveLoad.Load("isMusicPlaying");
        if(MainUIController.IsMusicPlaying == 0)
        {
            MainUIController.IsMusicPlaying = 1;
        }
        if(MainUIController.IsMusicPlaying == 1){
            musicIsMute = false;
            musicBtnAlphabetReading.image.sprite = musicOn;
        }
        if(MainUIController.IsMusicPlaying == 2){
            musicIsMute = true;
            musicBtnAlphabetReading.image.sprite = musicOff;
            AudioManager.stopAllLoopingSounds();
        }
    
    }

    /// <summary>
    /// 1 becomes 2 and stops looping sounds; 2 becomes 1 and restarts the music; any other value
    /// changes nothing but is still saved.
    /// </summary>
    public void musicBtnfunc(){
        if(MainUIController.IsMusicPlaying == 1){
            musicIsMute = true;
            AudioManager.stopAllLoopingSounds();
            musicBtnAlphabetReading.image.sprite = musicOff; 
            MainUIController.IsMusicPlaying = 2;

        }else if(MainUIController.IsMusicPlaying == 2){
            musicIsMute = false;
            playBackGroundMusic();
            musicBtnAlphabetReading.image.sprite = musicOn;         
            MainUIController.IsMusicPlaying = 1;
            // A letter clip is still playing, so the new music is lowered to 0.1 until hidePanel
            // restores 1.
            if(panelIsShow){
                AudioManager.setBackgroundVolume(0.1f);
            }
        }
        SaveLoad.Save ("isMusicPlaying", MainUIController.IsMusicPlaying);
    }

    void playBackGroundMusic()
    {
        // Loads the clip from Resources, stores it in AudioManager.gameBgSound and plays it as a
        // loop under the key "GamePlayBackground".
        AudioManager.gameBgSound = Resources.Load("Audio/BackGroundMusic") as AudioClip;
        AudioManager.playLoopingSound (
            AudioManager.gameBgSound,
            "GamePlayBackground",
            1,
            1F
        );
    }
    /// <summary>
    /// Loads a sprite for every character except the last in characterPointer.myCaracterList. A
    /// button is built only for names without digits, and i counts only the buttons built, so
    /// listIndex and the z lookup run 0, 1, 2 over them. A missing sprite is null and throws at
    /// item.name.
    /// </summary>
    void getAlphabetList() {
      
        Sprite [] AlloffAlphabet = new Sprite[characterPointer.myCaracterList.Count-1];

        for(int x=0 ; x< characterPointer.myCaracterList.Count-1 ; x++)
        {
            AlloffAlphabet[x] = Resources.Load<Sprite>("alphabet/" +characterPointer.myCaracterList[x].name);

        }
        int i = 0;
        foreach (var item in AlloffAlphabet)
        {
            string AlphabetName = item.name;
            if (!AlphabetName.Any(char.IsDigit))
            {
                GameObject alphabet = Instantiate(alphaPrefabs, alphabetparent.transform);
                alphabet.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f);
                alphabet.GetComponent<Image>().sprite = item;
                alphabet.GetComponent<alphabetBtn>().name = item.name;
                alphabet.name = item.name;
                alphabet.GetComponent<alphabetBtn>().clip = Resources.Load<AudioClip>("Audio/h/" + item.name);
                
                // The "2" suffix gives the group sprite's name a digit, so a group sprite reaching
                // these loops never becomes a button.
                alphabet.GetComponent<alphabetBtn>().alphabetgroup = Resources.Load<Sprite>("alphabet/" + item.name + "2");
                alphabet.GetComponent<alphabetBtn>().listIndex = i;


                if (z[i] == 1)
                {
                    alphabet.gameObject.GetComponent<Image>().color = Color.yellow;

                }

                i++;
                alphabetbtList.Add(alphabet.GetComponent<alphabetBtn>());


                
            }
            
        }
    }
    /// <summary>
    /// Case-sensitive substring match, so "A" returns both "A" and "A2".
    /// </summary>
    public List<Sprite> getAlphabetSprite(string name)
    {
        List<Sprite> temp = new List<Sprite>();
        foreach (var item in alphabetSprite)
        {
            if(item.name.Contains(name))
            {
                temp.Add(item);
            }
        }

        

        return temp;
    }




    /// <summary>
    /// Coroutine form of getAlphabetList that builds one item per frame. A null sprite is caught
    /// and skipped like a digit name. Here i advances for every item, skipped ones too, so
    /// listIndex is the character's position: if item 3 is skipped, the next button gets listIndex
    /// 4 and reads z[4].
    /// </summary>
    IEnumerator MakeAlphabetList()
    {
        Debug.Log(z.Count);
        Sprite[] AlloffAlphabet = new Sprite[characterPointer.myCaracterList.Count-1];

        for(int x=0 ; x< characterPointer.myCaracterList.Count-1 ; x++)
        {
            AlloffAlphabet[x] = Resources.Load<Sprite>("alphabet/" +characterPointer.myCaracterList[x].name);

        }
        bool hasDigit = true;

       
        int i = 0;
        foreach (var item in AlloffAlphabet)
        {
            try
            {
                string AlphabetName = item.name;
                hasDigit = AlphabetName.Any(char.IsDigit);
                
            }
            catch
            {
                
                hasDigit = true;
            }

            if (!hasDigit)
            {
                GameObject alphabet = Instantiate(alphaPrefabs, alphabetparent.transform);
                alphabet.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f);
                alphabet.GetComponent<Image>().sprite = item;
                alphabet.GetComponent<alphabetBtn>().name = item.name;
                alphabet.name = item.name;
                alphabet.GetComponent<alphabetBtn>().clip = Resources.Load<AudioClip>("Audio/h/" + item.name);
                alphabet.GetComponent<alphabetBtn>().alphabetgroup = Resources.Load<Sprite>("alphabet/" + item.name + "2");
                alphabet.GetComponent<alphabetBtn>().listIndex =  i;


                if(z[i] == 1)
                {
                    alphabet.gameObject.GetComponent<Image>().color = Color.yellow;
                    
                }

             
                alphabetbtList.Add(alphabet.GetComponent<alphabetBtn>());
          
            }
            yield return null;
            i++;
        }

    }


    /// <summary>
    /// Clears old panel children, lowers the music unless muted, then shows the letter's group
    /// sprite and plays its clip. hidePanel is scheduled for the clip's rounded length. fruitR is
    /// set only once no slot is still 0.
    /// </summary>
    public void showAlphabets(alphabetBtn  alphaBtn)
    { 
        clearPanel();
        if(!musicIsMute){
            AudioManager.setBackgroundVolume(0.1f);
        }
        
        panel.GetComponent<Image>().sprite = alphaBtn.alphabetgroup;
        AudioManager.playOneShotSound (alphaBtn.clip, 1F);
        clipDiuration = Mathf.RoundToInt(alphaBtn.clip.length);
        showPanel();
        Invoke("hidePanel", clipDiuration);
        if (!checkcatguryBtnIsLockForReading())
        {
            PlayerPrefs.SetInt("fruitR", 1);
        }

    }

    public void showPanel()
    {
        panelIsShow = true;
        panel.SetActive(true);

    }

    /// <summary>
    /// Leaves the panel active and swaps in the empty group sprite; volume returns to full.
    /// </summary>
    public void hidePanel()
    {
        panelIsShow = false;
        panel.GetComponent<Image>().sprite = emptyAlphabetGroup;
        AudioManager.setBackgroundVolume(1f);
    }


    /// <summary>
    /// Destroy takes effect at the end of the frame, so the child count and indices stay valid
    /// during the loop.
    /// </summary>
    public void clearPanel()
    {
        int chirdenN = panel.transform.GetChildCount();
        for (int x = 0; x < chirdenN; x++)
        {
            Destroy(panel.transform.GetChild(x).gameObject);
        }

    }



	/// <summary>
	/// Escape, the Android back key, runs the same exit steps as backBtn.
	/// </summary>
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
            AudioManager.stopAllOneShotSounds();
            // Uses the saved state, not the static field, to decide whether to restore full
            // volume.
            int MusicState = SaveLoad.Load("isMusicPlaying");
            if(MusicState == 1){
                Debug.Log("vooolume upppp");
                AudioManager.setBackgroundVolume(1f);
            }
            // Set before loading Main; panelIsShow is static, so it is reset here or it would
            // carry into the next scene.
            MainUIController.backToCatgury = true;
            panelIsShow = false;
            SceneManager.LoadScene("Main");

        }

	}
    public void backBtn(){
        AudioManager.stopAllOneShotSounds();
        int MusicState = SaveLoad.Load("isMusicPlaying");
        if(MusicState == 1){
            Debug.Log("vooolume upppp");
            AudioManager.setBackgroundVolume(1f);
        }
        MainUIController.backToCatgury = true;
        panelIsShow = false;
        SceneManager.LoadScene("Main");
        
    }
}
