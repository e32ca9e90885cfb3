/*
 * Runs a listen-and-tap alphabet round: a letter's audio plays and the player taps the matching
 * button. A correct tap removes that button from alphabetWritingbtList, disables it, saves
 * PlayerPrefs "zz" plus listIndex as 1, and queues the next letter. A wrong tap or a timeout sets
 * wrongAnswer so the same letter is replayed. Music state is shared through
 * MainUIController.IsMusicPlaying (1 on, 2 off), mirrored into alphabetManager.musicIsMute and
 * saved with SaveLoad.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class alphabetWritingManager : MonoBehaviour {

	public static bool inAlphabetWritting = false;

	[SerializeField]
	private GameObject alphabetparent;
	[SerializeField]
	private GameObject alphabetWritingPrefabs;
	private string soundNamePlayed;
	private alphabetWritingbtn selectedBtn;
	private float timer;
	private float timeSinceSoundPlayed;
	private bool buttonIsClicked = false;
	private bool soundIsPlaying = false;
	private int alphabetAudioDiuration;
	/// <summary>
	/// Seconds of silence added after a clip before Update replays it.
	/// </summary>
	private int repeatDiuration = 5;
	[SerializeField]
	private List<alphabetWritingbtn> alphabetWritingbtList=new List<alphabetWritingbtn>();
	[SerializeField]
	private Button musicBtnAlphabetWriting;
	[SerializeField]
	private Sprite musicOn;
	[SerializeField]
	private Sprite musicOff;
	public static bool musicIsMute=false;
	[SerializeField]
	private GameObject topBoard;
	[SerializeField]
	private Sprite emptyBoard;
	/// <summary>
	/// Per-button progress flags loaded from PlayerPrefs zz0, zz1 and so on. A value of 1 marks a
	/// finished letter, which is shown in yellow.
	/// </summary>
	public List<int> zz = new List<int>();
    public static bool wrongAnswer;
    private int lastcharSelectedPosition;

	/// <summary>
	/// Returns true when any of zz0..zz31 is 0, and an unset key also reads 0. It is false only
	/// when all 32 flags are 1.
	/// </summary>
	private bool checkcatguryBtnIsLockForWriting(){
		bool allLock = false;

		for (int i = 0; i < 32; i++) {
			if (PlayerPrefs.GetInt ("zz" + i) == 0) {
				allLock = true;
			}
		}
		return allLock;
	}

	IEnumerator getAlphabetListRoutine()
	{
		Debug.Log("my CharacterList : "+characterPointer.myCaracterList.Count);
		Sprite[] allPic;
		allPic=new Sprite[characterPointer.myCaracterList.Count];

		for (int i = 0; i < characterPointer.myCaracterList.Count; i++) {
			allPic[i] = Resources.Load<Sprite>("alphabet/" + characterPointer.myCaracterList[i].name);
		}

		int index=0;
		bool hasDigit = true;

		foreach (Sprite sprite in allPic) {
			try {
				// A missing sprite throws here, and the catch treats it as having a digit, so no
				// button is made for it.
				hasDigit = sprite.name.Any (char.IsDigit);
			} catch {
				hasDigit = true;
			}

			// zz[index] needs zz to hold at least one entry per button built.
			if (!hasDigit) {
				GameObject newGo = GameObject.Instantiate (alphabetWritingPrefabs, alphabetparent.transform);
				newGo.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f);
				newGo.GetComponent<Image> ().sprite = sprite;
				newGo.GetComponent<alphabetWritingbtn> ().name = sprite.name;
				newGo.name = sprite.name;
				newGo.GetComponent<alphabetWritingbtn> ().clip = Resources.Load<AudioClip>("Audio/h/"+sprite.name);
				newGo.GetComponent<alphabetWritingbtn> ().listIndex = index;
				if (zz [index] == 1) {
					newGo.GetComponent<Image> ().color = Color.yellow;
				}

				index++;
				alphabetWritingbtList.Add (newGo.GetComponent<alphabetWritingbtn> ());
			}
			// Yields one frame per sprite, spreading the instantiation over several frames.
			yield return null;
		}
	}

	void getAlphabetList()
	{
		Debug.Log("my CharacterList : "+characterPointer.myCaracterList.Count);
		Sprite[] allPic;
		allPic=new Sprite[characterPointer.myCaracterList.Count];

		for (int i = 0; i < characterPointer.myCaracterList.Count; i++) {
			allPic[i] = Resources.Load<Sprite>("alphabet/" + characterPointer.myCaracterList[i].name);
		}

		int index=0;
	
		foreach (Sprite sprite in allPic) {
	
			// Only digit-free sprite names become buttons. Unlike the coroutine, this version does
			// not catch a missing sprite.
			if (!sprite.name.Any (char.IsDigit)) {
				GameObject newGo = GameObject.Instantiate (alphabetWritingPrefabs, alphabetparent.transform);
				newGo.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f);
				newGo.GetComponent<Image> ().sprite = sprite;
				newGo.GetComponent<alphabetWritingbtn> ().name = sprite.name;
				newGo.name = sprite.name;
				newGo.GetComponent<alphabetWritingbtn> ().clip = Resources.Load<AudioClip>("Audio/h/"+sprite.name);
				newGo.GetComponent<alphabetWritingbtn> ().listIndex = index;
				if (zz [index] == 1) {
					newGo.GetComponent<Image> ().color = Color.yellow;
				}

				index++;
				alphabetWritingbtList.Add (newGo.GetComponent<alphabetWritingbtn> ());
			}
		}
	}
    public void skipWLevel()
    {
        // Marks the level as skipped and unlocks fruitW, then leaves the same way the back button
        // does.
        PlayerPrefs.SetString("skipW", "true");
        PlayerPrefs.SetInt("fruitW", 1); 
        backBtn();
    }

	void Start()
	{
        MainUIController.LogStartLevelToAnalytics("writing", "alphabet");
        // Loads one flag per serialized button, with index i matching key "zz" plus i.
        for (int i = 0; i < alphabetWritingbtList.Count; i++) {
			zz.Add (PlayerPrefs.GetInt ("zz" + i));
			if(zz[i]==1){
				alphabetWritingbtList [i].gameObject.GetComponent<Image> ().color = Color.yellow;
			}
		}
		inAlphabetWritting = true;

		// 0 means no choice has been made yet, and it is treated as music on.
		if (MainUIController.IsMusicPlaying == 0) {
			MainUIController.IsMusicPlaying = 1;		//defult option is 1
		}

		if (MainUIController.IsMusicPlaying == 1) {
			musicIsMute = false;
			musicBtnAlphabetWriting.image.sprite = musicOn;
			alphabetManager.musicIsMute = false;
		}
		if (MainUIController.IsMusicPlaying == 2) {
			alphabetManager.musicIsMute = true;
			musicIsMute=true;
			musicBtnAlphabetWriting.image.sprite = musicOff;
			AudioManager.stopAllLoopingSounds ();
		}

		playRandomAlphabetSound ();
	}

	void Update()
	{
		timer += Time.deltaTime;
		timeSinceSoundPlayed += Time.deltaTime;
		// For example, a 2.4 s clip rounds to 2, so this check fires after 7 s. The timer resets
		// either way, but a replay happens only if nothing was clicked and the clip has finished.
		if (timer >= repeatDiuration+alphabetAudioDiuration)
		{
			Debug.Log("Timer is : " + timer);
			if (!buttonIsClicked && !soundIsPlaying)
			{
				Debug.Log("Time is Over lets Another world");
                // Makes playRandomAlphabetSound repeat the same letter.
                wrongAnswer = true;
                playRandomAlphabetSound();
			}
			timer = 0;
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			AudioManager.stopAllOneShotSounds();
			inAlphabetWritting = false;
			// Full background volume is restored only when the saved option is 1, music on.
			int backgroundMusicOption = SaveLoad.Load("isMusicPlaying");
            if (backgroundMusicOption == 1)
            {
                Debug.Log("vooolume upppp");
                AudioManager.setBackgroundVolume(1f);
            }
            MainUIController.backToCatgury = true;
			SceneManager.LoadScene("Main");
		}
	}

	public void musicBtnfunc(){
		// Toggles between 1 and 2. Any other value changes nothing but is still saved.
		if (MainUIController.IsMusicPlaying == 1) {
			musicIsMute = true;
			AudioManager.stopAllLoopingSounds ();
			musicBtnAlphabetWriting.image.sprite = musicOff;
			alphabetManager.musicIsMute = true;
			MainUIController.IsMusicPlaying = 2;
		} else if (MainUIController.IsMusicPlaying == 2) {
			musicIsMute = false;
			playBackGroundMusic ();
			musicBtnAlphabetWriting.image.sprite = musicOn;
			alphabetManager.musicIsMute = false;
			MainUIController.IsMusicPlaying = 1;
		}
		SaveLoad.Save ("isMusicPlaying", MainUIController.IsMusicPlaying);
	}

	void playBackGroundMusic(){
		AudioManager.gameBgSound = (AudioClip)Resources.Load ("Audio/BackGroundMusic");
		AudioManager.playLoopingSound (AudioManager.gameBgSound, "GamePlayBackground", 1, 1f);
	}

	void playRandomAlphabetSound()
	{
        // Drops pending Invoke calls on this component, so a queued replay or soundIsPlayingg from
        // the last round cannot fire late.
        CancelInvoke();
        topBoard.GetComponent<Image>().sprite = emptyBoard;
        AudioManager.stopAllOneShotSounds();
		Debug.Log("AlphabetCount :"+alphabetWritingbtList.Count);
	
		if (alphabetWritingbtList.Count > 0 )
		{
			soundIsPlaying = true;
            Debug.Log("Answer is : "+wrongAnswer);
                // Repeats the last position only after a wrong answer or timeout, and only when
                // that index is still in range and its button still has the played name. Otherwise
                // Random.Range picks from 0 to Count-1.
                int randomNumber = wrongAnswer && lastcharSelectedPosition < alphabetWritingbtList.Count && alphabetWritingbtList[lastcharSelectedPosition].name == soundNamePlayed ? lastcharSelectedPosition : UnityEngine.Random.Range(0, alphabetWritingbtList.Count);
                
                Debug.Log("Random Sound Number In List : " + randomNumber);

            if (!musicIsMute)
            {
                // Ducks the music to 0.1 while the letter plays, and soundIsPlayingg raises it
                // again.
                AudioManager.setBackgroundVolume(0.1f);
            }

			soundNamePlayed = alphabetWritingbtList[randomNumber].name;
            AudioClip alphabetClip = Resources.Load("Audio/h/" + alphabetWritingbtList[randomNumber].name) as AudioClip;
			AudioManager.playOneShotSound(alphabetClip, 1f);
			alphabetAudioDiuration =Mathf.RoundToInt(alphabetClip.length);
            lastcharSelectedPosition = randomNumber;
            timeSinceSoundPlayed = 0;
            Debug.Log("Remaning alphabet in Query :"+alphabetWritingbtList.Count);
			// The delay is the clip length in whole seconds, so the flags clear near the clip's
			// end.
			Invoke("soundIsPlayingg",alphabetAudioDiuration);
		}
		else
		{
			// An empty list means every letter has been answered.
			SceneManager.LoadScene("Main");
			buttonIsClicked = false;
			soundIsPlaying = false;

		}
	}
	
	public void backgroundVolumeFull()
	{
		AudioManager.setBackgroundVolume(1);
	}
	public void soundIsPlayingg()
	{
        AudioManager.setBackgroundVolume(1);
        buttonIsClicked = false;
		soundIsPlaying = false;
	}

    public void alphabetBtnClicked(alphabetWritingbtn clickedBtn)
	{
        // Stays true until the next clip's soundIsPlayingg runs, which holds off Update's timeout
        // replay.
        buttonIsClicked = true;
        selectedBtn = clickedBtn;
		Debug.Log(clickedBtn);
        // fruitW is unlocked once every zz flag is 1.
        if (!checkcatguryBtnIsLockForWriting()){
			
			PlayerPrefs.SetInt ("fruitW", 1);

		}
		if (selectedBtn.name == soundNamePlayed)
		{
            topBoard.GetComponent<Image>().sprite = Resources.Load<Sprite>("alphabet/" + selectedBtn.name + "2");
            Debug.Log("YEEEES");
            // Relies on the played letter still sitting at lastcharSelectedPosition, the index
            // chosen in playRandomAlphabetSound.
            alphabetWritingbtList.RemoveAt(lastcharSelectedPosition);
            AudioManager.playEncouragementSound();
            selectedBtn.gameObject.GetComponent<Button>().interactable = false;
			Invoke("playRandomAlphabetSound", 3f);

			PlayerPrefs.SetInt ("zz"+selectedBtn.listIndex, 1);

            wrongAnswer = false;

        }
        else
        {
            // A wrong tap within 4 s of the clip starting gets the failure sound and a replay in 1
            // s. Later wrong taps get the warning sound and a replay in 3 s.
            if (timeSinceSoundPlayed <= 4)
            {
                AudioManager.playfailedsound();
                Invoke("playRandomAlphabetSound", 1);
            }
            else
            {
                AudioManager.playWarningSound();
                Invoke("playRandomAlphabetSound", 3);
            }
            wrongAnswer = true;
		}
	}
	public void clearPanel(){
		// The count is read once, and Destroy takes effect at frame end, so the indices stay valid
		// through the loop.
		int numberOfGo=alphabetparent.transform.childCount;
		for (int i = 0; i < numberOfGo; i++) {
			Destroy (alphabetparent.transform.GetChild (i).gameObject);
		}
	}

	public void backBtn(){
        AudioManager.stopAllOneShotSounds();
		inAlphabetWritting = false;
		int backgroundMusicOption = SaveLoad.Load("isMusicPlaying");
        if (backgroundMusicOption == 1)
        {
            Debug.Log("vooolume upppp");
            AudioManager.setBackgroundVolume(1f);
        }
		MainUIController.backToCatgury = true;
        SceneManager.LoadScene("Main");
	}



}
