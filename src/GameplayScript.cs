/*
 * Runs the in-level HUD and timer. ShowGameButtons starts the countdown. While the game is started
 * and not paused, Update subtracts Time.deltaTime from currentTime unless stopTimer is set. When
 * the time reaches zero, Update calls ShowGameOver once, guarded by isGameComplete.
 * ShowGameComplete pays the reward, unlocks the next level and shows the completion dialog. Other
 * scripts reach it and HideGameButtons through FindObjectOfType. Start fixes the star thresholds
 * from the starting time.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayScript : MonoBehaviour
{
	public GameObject[] GameButtons;
	/// <summary>
	/// These are static, so they survive scene loads; Start resets both.
	/// </summary>
	public static bool isGameStarted;
	public static bool isGameComplete;
	public Text TimeText;
	public float LevelTime;
	float currentTime;
	public GameObject GameCompleteDialog;
	public GameObject GameFailDialog;
	public Text RewardText;
	public GameObject completeText;
	public GameObject pausedialouge;
	public GameObject nitrobutton;
	public GameObject resetbutton;
	public AudioSource nitrobuttonsound;
	public bool stopTimer;
	public GameObject failedText;
	float threeStarsValue;
	float twoStarsValue;
	float oneStarValue;

	// Use this for initialization
	void Awake ()
	{
		
	}

	void Start ()
	{
		isGameStarted = false;
		isGameComplete = false;
		currentTime = LevelTime;
		SetStarsCriterial ();
	}

	public void HideGameButtons ()
	{
		foreach (GameObject button in GameButtons) {
			button.SetActive (false);
		}
	}

	public void ShowGameButtons ()
	{
		foreach (GameObject button in GameButtons) {
			button.SetActive (true);
		}
		isGameStarted = true;
		// Controls defaults to 2. With 1, buttons 0 and 1 are hidden; with 2, button 2 is hidden.
		// So GameButtons needs at least three entries.
		int controls = PlayerPrefs.GetInt ("Controls", 2);
		if (controls == 1) {
			GameButtons [0].SetActive (false);
			GameButtons [1].SetActive (false);
		} else if (controls == 2) {
			GameButtons [2].SetActive (false);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// While stopTimer is true the clock freezes, and ShowGameOver is not reached either,
		// because currentTime stays above zero.
		if (isGameStarted == true && currentTime > 0 && PauseMenuScript.isGamePaused == false) {
	
			if (stopTimer == false) {
				currentTime -= Time.deltaTime;
				TimeText.text = ToMinuteSeconds (currentTime);
			}
	
		} else if (isGameStarted == true && isGameComplete == false && currentTime <= 0 && PauseMenuScript.isGamePaused == false) {
			ShowGameOver ();
		}
	}

	public void ShowGameOver ()
	{
		isGameComplete = true;
		HideGameButtons ();
		GameObject.Find ("GPSound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("LevelFailsound").GetComponent<AudioSource> ().Play ();
		FindObjectOfType<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		GameFailDialog.SetActive (true);
		failedText.SetActive(false);
	}
	public void ShowAdGameComplete ()
	{
		stopTimer = true;
		completeText.SetActive (true);
		Invoke ("ShowGameComplete", 2f);
	}

	public void ShowAdGamefail ()
	{
		stopTimer = true;
		failedText.SetActive (true);
		Invoke ("ShowGameOver", 2f);
	}

	public void ShowGameComplete ()
	{
		completeText.SetActive (false);
		int levels = PlayerPrefs.GetInt ("totalLevels", 1);
		int currentLevel = PlayerPrefs.GetInt ("CurrentLevel", 1);
		int userCash = PlayerPrefs.GetInt ("UserCash");
		// The reward is 1000 per level number: finishing level 3 adds 3000 to the stored cash.
		userCash += 1000 * currentLevel;
		RewardText.text = (1000 * currentLevel).ToString ();
		PlayerPrefs.SetInt ("UserCash", userCash);
		// Only finishing the highest unlocked level raises totalLevels; replaying an earlier level
		// leaves it unchanged.
		if (currentLevel == levels) {
			levels++;
			PlayerPrefs.SetInt ("totalLevels", levels);
		}
		
		isGameComplete = true;
		HideGameButtons ();
		GameCompleteDialog.SetActive (true);
		GameObject.Find ("GPSound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("LevelCompleteSound").GetComponent<AudioSource> ().Play ();
		FindObjectOfType<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		
		print ("yaha");
	}

	/// <summary>
	/// Truncates to whole seconds and pads single-digit seconds: 125.7 gives "2 : 05".
	/// </summary>
	string ToMinuteSeconds (float time)
	{
		int minutes = (int)time / 60;
		int seconds = (int)time % 60;
		
		if (seconds < 10) {
			
			return minutes + " : " + "0" + seconds;
		}
		return minutes + " : " + seconds;
		
	}

	public void pausebuttonclicked ()
	{
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
		} else {
			FindObjectOfType<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		}
		
		pausedialouge.SetActive (true);
		// The buttons in GameCompleteScript, GameFailScript and the level selectors set timeScale
		// back to 1.
		Time.timeScale = 0;
		
	}

	public void NitroButtonClickedDown ()
	{
		FindObjectOfType<VehicleNitro> ().NitroButtonClickedDown1 ();
		nitrobuttonsound.Play ();
	}

	public void NitroButtonClickedUp ()
	{
		FindObjectOfType<VehicleNitro> ().NitroButtonClickedUp1 ();
		nitrobuttonsound.Stop ();

	}

	/// <summary>
	/// The thresholds are fractions of the starting time: with 90 seconds, three stars need more
	/// than 60 left, two need more than 45, and one needs more than 30.
	/// </summary>
	public void SetStarsCriterial ()
	{
		threeStarsValue = currentTime / 1.5f;
		twoStarsValue = currentTime / 2f;
		oneStarValue = currentTime / 3f;
	}

	public void starSystem ()
	{
		// Stars are stored under keys such as level3stars, built from the CurrentLevel value.
		if (currentTime > threeStarsValue) {
			
			print ("Level completed with 3 stars");
			int levelno = PlayerPrefs.GetInt ("CurrentLevel", 1);
			PlayerPrefs.SetInt ("level" + levelno + "stars", 3);
			print (PlayerPrefs.GetInt ("level1stars"));
			
		} else if (currentTime < threeStarsValue && currentTime > twoStarsValue) {
			
			print ("Level Completed with 2 stars");
			int levelno = PlayerPrefs.GetInt ("CurrentLevel", 1);
			PlayerPrefs.SetInt ("level" + levelno + "stars", 2);	
			
		} else if (currentTime < twoStarsValue && currentTime > oneStarValue) {
			
			print ("Level Completed with 1 star");
			int levelno = PlayerPrefs.GetInt ("CurrentLevel", 1);
			PlayerPrefs.SetInt ("level" + levelno + "stars", 1);
			
		} else if (currentTime < oneStarValue) {
			
			print ("level Completed with Zero stars");
			int levelno = PlayerPrefs.GetInt ("CurrentLevel", 1);
			PlayerPrefs.SetInt ("level" + levelno + "stars", 0);
		}
	}

	/// <summary>
	/// Only level 1 writes a key here; every other case does nothing.
	/// </summary>
	public void DetermineLevelAndSetStarValue (int levelno, int star)
	{
		switch (levelno) {
		
		case 1:
			PlayerPrefs.SetInt ("level1stars", star);
			break;
		
		case 2:
			break;
		
		case 3:
			break;
		
		case 4:
			break;
		
		case 5:
			break;
		
		case 6:
			break;
		
		case 7:
			break;
		
		case 8:
			break;
		
		case 9:
			break;
		
		case 10:
			break;
		
		case 11:
			break;
		
		case 12:
			break;
		
		case 13:
			break;
		
		case 14:
			break;
		
		case 15:
			break;
		
		case 16:
			break;
		
		case 17:
			break;
		
		case 18:
			break;
		
		case 19:
			break;
		
		case 20:
			break;
		}
		
		
	}
}
