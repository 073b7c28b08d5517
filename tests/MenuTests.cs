/*
 * Drives the menu scripts through their button handlers and checks what each leaves behind:
 * PlayerPrefs values, the scene named by Application.loadedLevelName, which objects are active and
 * the time scale. Each test builds only the objects its script looks up, using the Level helpers
 * and the base class's Menu and Tagged, whose constructor resets the scene, PlayerPrefs and time
 * scale first. Objects must exist before Time.Advance (0f), after which start-up state such as the
 * locks and Bus1Status is checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Builds a parent with twenty children, Lock0 to Lock19, which the level-selection tests read
	/// by index.
	/// </summary>
	static GameObject Locks ()
	{
		GameObject locks = new GameObject ("Locks");
		for (int i = 0; i < 20; i++) {
			new GameObject ("Lock" + i).transform.parent = locks.transform;
		}
		return locks;
	}

	[Fact]
	public void LevelSelectionShowsUnlockedLevelsAndLoadsTheChosenOne ()
	{
		// With five levels the test expects CurrentLevel to become 5 and only the locks from index
		// 5 upward to show.
		PlayerPrefs.SetInt ("totalLevels", 5);
		GameObject locks = Locks ();
		// Supplies the buttonclick sound and the disabled Loading image that a level click is
		// expected to enable.
		UnityEngine.UI.Image loading = Menu ();
		LevelSelectionScript selection = Level.Add<LevelSelectionScript> ("LevelSelection");
		AudioSource click = GameObject.Find ("buttonclick").GetComponent<AudioSource> ();
		Time.Advance (0f);
		Assert.Equal (5, PlayerPrefs.GetInt ("CurrentLevel"));
		// Child i is expected active exactly when i >= 5: Lock0 to Lock4 stay hidden and Lock5 to
		// Lock19 show.
		Assert.All (Enumerable.Range (0, 20), i => Assert.Equal (i >= 5, locks.transform.GetChild (i).gameObject.activeSelf));

		// Index 2 is expected to store level 3, so button indices are zero-based and levels
		// one-based.
		selection.LevelButtonClicked (2);
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.True (click.isPlaying);
		Assert.True (loading.enabled);
		Assert.Equal ("weatherSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionTakesMoreThanTwentyLevelsAndGoesBack ()
	{
		// With 25 levels, more than the twenty locks, every lock is expected hidden.
		PlayerPrefs.SetInt ("totalLevels", 25);
		GameObject locks = Locks ();
		Menu ();
		LevelSelectionScript selection = Level.Add<LevelSelectionScript> ("LevelSelection");
		Time.Advance (0f);
		Assert.All (Enumerable.Range (0, 20), i => Assert.False (locks.transform.GetChild (i).gameObject.activeSelf));
		selection.BackButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ScrollingLevelSelectionLeadsToEnvironmentSelection ()
	{
		Menu ();
		// The scroll variant also maps index 0 to level 1 but loads Environment Selection rather
		// than weatherSelection.
		LevelSelectionScriptScroll selection = Level.Add<LevelSelectionScriptScroll> ("LevelSelection");
		Time.Advance (0f);
		selection.LevelButtonClicked (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal ("Environment Selection", Application.loadedLevelName);
	}

	[Fact]
	public void EnvironmentSelectionStoresTheChoice ()
	{
		// The choice goes to the static GameConstants.enviormentNo, not PlayerPrefs, so the base
		// constructor's DeleteAll does not clear it between tests.
		EnvironmentHandler environment = Level.Add<EnvironmentHandler> ("Environment");
		environment.EnvironmentButtonClicked (3);
		Assert.Equal (3, GameConstants.enviormentNo);
		Assert.Equal ("BusSelection", Application.loadedLevelName);
		environment.BackButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WeatherSelectionStoresTheSkyAndShowsAnAd ()
	{
		weatherSelection weather = Level.Add<weatherSelection> ("Weather");
		// loadingSceen starts hidden so the test can see WeatherSelection show it.
		weather.loadingSceen = Level.Hidden ("LoadingScreen");
		GoogleMobileAdsDemoScript ads = Level.Add<GoogleMobileAdsDemoScript> ("Ads");
		weather.WeatherSelection (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("sky"));
		Assert.True (weather.loadingSceen.activeSelf);
		Assert.Equal (1, ads.interstitialsShown);
		Assert.Equal ("BusSelection", Application.loadedLevelName);
	}

	[Fact]
	public void BusSelectionPicksAnOwnedBusAndStartsTheLevel ()
	{
		BusSelectionScriptNew buses = Level.Add<BusSelectionScriptNew> ("BusSelection");
		buses.selectButton = Level.Hidden ("Select");
		buses.lockImage = Level.Hidden ("Lock");
		character walker = Level.Add<character> ("Character");
		walker.busScript = buses;
		// After start-up Bus1Status is expected to be 1, while the other buses have no status.
		Time.Advance (0f);
		Assert.Equal (1, PlayerPrefs.GetInt ("Bus1Status"));

		// The bus number is expected to come from the name of the entering object: Car3, with no
		// status set, shows the lock and hides Select.
		walker.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Untagged", "Car3"));
		Assert.Equal (3, buses.currentBus);
		Assert.True (buses.lockImage.activeSelf);
		Assert.False (buses.selectButton.activeSelf);
		walker.gameObject.SendMessage ("OnTriggerExit", Tagged ("Untagged", "Car3"));
		Assert.False (buses.lockImage.activeSelf);
		// Car1, marked by start-up, shows Select and hides the lock.
		walker.gameObject.SendMessage ("OnTriggerEnter", Tagged ("Untagged", "Car1"));
		Assert.True (buses.selectButton.activeSelf);
		Assert.False (buses.lockImage.activeSelf);

		// Select is expected to store the current bus as SelectedBus and load "Level" plus
		// CurrentLevel, here Level4.
		PlayerPrefs.SetInt ("CurrentLevel", 4);
		buses.SelectButtonClicked ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedBus"));
		Assert.Equal ("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuShowsFourImagesInTurn ()
	{
		MainMenuAnimationScript menu = Level.Add<MainMenuAnimationScript> ("MainMenu");
		GameObject[] images = { new GameObject ("1"), new GameObject ("2"), new GameObject ("3"), new GameObject ("4") };
		menu.img1 = images [0];
		menu.img2 = images [1];
		menu.img3 = images [2];
		menu.img4 = images [3];
		Time.Advance (0f);
		// Each pass expects only the image at index shown to be active, then advances six seconds;
		// ending on 0 checks that the cycle wraps after the fourth image.
		foreach (int shown in new[] { 0, 1, 2, 3, 0 }) {
			Assert.Equal (new[] { 0, 1, 2, 3 }.Select (i => i == shown), images.Select (image => image.activeSelf));
			Time.Advance (6f);
		}
	}

	[Fact]
	public void CompleteDialogGoesToTheNextLevelOrHome ()
	{
		Menu ();
		GameCompleteScript dialog = Level.Add<GameCompleteScript> ("CompleteDialog");
		PlayerPrefs.SetInt ("CurrentLevel", 5);
		// Zeroing the time scale first lets the check prove the button restores it to 1.
		Time.timeScale = 0f;
		dialog.NextButtonClicked ();
		Assert.Equal (6, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal ("Level6", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);

		// Menu is rebuilt before each further click, because the previous click has loaded another
		// scene.
		Menu ();
		// At CurrentLevel 20, Next is expected to go to MainMenu instead of Level21.
		PlayerPrefs.SetInt ("CurrentLevel", 20);
		dialog.NextButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		Menu ();
		Time.timeScale = 0f;
		dialog.HomeButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void FailAndPauseDialogRestartsTheLevelOrGoesHome ()
	{
		// Loading Level3 by name gives RestartButtonClicked a scene to reload.
		Application.LoadLevel ("Level3");
		Level level = new Level (90f);
		Menu ();
		GameFailScript dialog = Level.Add<GameFailScript> ("FailDialog");
		Time.Advance (0f);
		// Pausing first lets the test check that restart clears PauseMenuScript.isGamePaused and
		// restores the time scale.
		level.gameplay.pausebuttonclicked ();
		dialog.RestartButtonClicked ();
		Assert.Equal ("Level3", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("Gameplay"));
		Assert.False (PauseMenuScript.isGamePaused);
		Assert.Equal (1f, Time.timeScale);

		Menu ();
		Time.timeScale = 0f;
		dialog.HomeButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
	}
}
