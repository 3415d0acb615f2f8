/*
 * Covers the screens around the procedures: splash timing, the main menu jingle and buttons, the
 * dialog handler's back-key flow and ad removal, then scene selection, lockers, aspect scripts and
 * the back button. Dialogs builds a DialogHandler with hidden dialogs, two buttons of different
 * kinds to deactivate, an ad object, and the named objects that ad removal destroys. The state
 * under test lives in PlayerPrefs and in statics such as ProjectManager and CCAppController, and
 * each test starts from Scene.Begin.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The app shell.
public class ShellTests
{
	[Fact]
	public void SplashLoadsTheMenuAfterItsTimeAndStoresTheVideoBuildUnlessPrefsAreCleared()
	{
		// With clearPref false, Open stores RemoveAds 1 and "None" for baby_cleaning. With
		// clearPref true, both keys read as unset. Either way the menu loads between 0.9 and 1.1
		// seconds, which matches afterTime 1.
		foreach (bool clearPref in new bool[] { false, true })
		{
			Scene.Begin();
			LoadMainMenuAfterTime splash = Scene.Add<LoadMainMenuAfterTime>("splash");
			splash.nameOfSceneToLoad = "MainMenu";
			splash.afterTime = 1;
			splash.buildForVideo = true;
			splash.clearPref = clearPref;
			Scene.Open();
			Assert.Equal(clearPref ? 0 : 1, PlayerPrefs.GetInt("RemoveAds"));
			Assert.Equal(clearPref ? "" : "None", PlayerPrefs.GetString("baby_cleaning"));
			Engine.Run(0.9f);
			Assert.Equal("", Application.loadedLevelName);
			Engine.Run(0.2f);
			Assert.Equal("MainMenu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void MainMenuPlaysTheJingleAndPlayLoadsSelectionASecondLater()
	{
		Scene.Begin();
		// RemoveAds 1 makes Open destroy hundredVideos, and the preset sceneIndex 4 shows that
		// Play resets it to 0.
		PlayerPrefs.SetInt("RemoveAds", 1);
		PlayerPrefs.SetInt("sceneIndex", 4);
		MainMenuButtons menu = Scene.Add<MainMenuButtons>("menu");
		menu.hundredVideos = Scene.Add("hundredVideos");
		Scene.Open();
		Assert.True(menu.hundredVideos == null);
		// The jingle starts between 1.9 and 2.1 seconds, is silent again at 13.6 and plays once
		// more by 14.1, so it repeats.
		Engine.Run(1.9f);
		Assert.False(Scene.Playing(SoundName.logo));
		Engine.Run(0.2f);
		Assert.True(Scene.Playing(SoundName.logo));
		Engine.Run(11.5f);
		Assert.False(Scene.Playing(SoundName.logo));
		Engine.Run(0.5f);
		Assert.True(Scene.Playing(SoundName.logo));
		// GoingToStore opens the store page built from the app's own bundle identifier. Play plays
		// the button sound and loads CharacterSelection one second later.
		menu.SendMessage("GoingToStore");
		Assert.Equal("market://details?id=" + Application.bundleIdentifier, Engine.LastUrl);
		menu.PrivacyPolicy();
		Assert.StartsWith("https://", Engine.LastUrl);
		menu.Play();
		Assert.Equal(0, PlayerPrefs.GetInt("sceneIndex"));
		Assert.True(Scene.Playing(SoundName.buttonpress));
		Engine.Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	static DialogHandler Dialogs()
	{
		Scene.Begin(1);
		DialogHandler dialogs = Scene.Add<DialogHandler>("dialogs");
		dialogs.ExitDialog = Scene.Hidden("exit");
		dialogs.RateUsDialog = Scene.Hidden("rate");
		dialogs.adFreeDialog = Scene.Hidden("adFree");
		dialogs.ScreenOn = Scene.Hidden("screen");
		GameObject play = Scene.Add("play");
		play.AddComponent<BoxCollider>();
		GameObject more = Scene.Add("more");
		more.AddComponent<Button>();
		dialogs.ButtonsToDeactivate = new GameObject[] { play, more };
		Scene.Add("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
		foreach (string name in new string[] { "ad-free", "Canvas Potrait", "Check Links", "Banner1", "Banner6" })
			Scene.Add(name);
		return dialogs;
	}

	[Fact]
	public void BackKeyOnTheMenuAsksForARatingUntilTheStoreIsOpenedThenOffersExit()
	{
		DialogHandler dialogs = Dialogs();
		Scene.Open();
		// Until RateUs is stored, Escape opens the rating dialog and disables both the collider
		// and the UI Button. GoToPlayStore stores RateUs 1, closes the dialog and opens the store.
		// After that, Escape shows the exit dialog instead.
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Step();
		Assert.True(dialogs.RateUsDialog.activeSelf);
		Assert.False(dialogs.ButtonsToDeactivate[0].GetComponent<BoxCollider>().enabled);
		Assert.False(dialogs.ButtonsToDeactivate[1].GetComponent<Button>().enabled);
		dialogs.SendMessage("GoToPlayStore");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.False(dialogs.RateUsDialog.activeSelf);
		Assert.Equal("market://details?id=" + Application.bundleIdentifier, Engine.LastUrl);
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Step();
		Assert.True(dialogs.ExitDialog.activeSelf);
		dialogs.SendMessage("ExitApplication");
		Assert.True(Engine.QuitAsked);
		// ShowAdFreeDialog hides the exit dialog, and CloseDialog hides the ad-free dialog.
		// OpenURL uses GetLink.myRatingUrl, and PlayButton loads level 2 on the next frame.
		dialogs.ShowAdFreeDialog();
		Assert.True(dialogs.adFreeDialog.activeSelf);
		Assert.False(dialogs.ExitDialog.activeSelf);
		dialogs.SendMessage("CloseDialog");
		Assert.False(dialogs.adFreeDialog.activeSelf);
		dialogs.SendMessage("OpenURL");
		Assert.Equal(GetLink.myRatingUrl, Engine.LastUrl);
		dialogs.PrivacyPolicy();
		Assert.StartsWith("https://", Engine.LastUrl);
		dialogs.SendMessage("PlayButton");
		Engine.Step();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RemovedAdsTakeDownTheBannerAndTheAdObjects()
	{
		DialogHandler dialogs = Dialogs();
		// RemoveAds is set before Open, so after one frame the banner is not shown and every named
		// ad object is destroyed.
		PlayerPrefs.SetInt("RemoveAds", 1);
		Scene.Open();
		Engine.Step();
		Assert.False(GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().bannerShown);
		foreach (string name in new string[] { "ad-free", "Canvas Potrait", "Check Links", "Banner1", "Banner6" })
			Assert.Null(GameObject.Find(name));
	}
}

// Scene selection, locks, screen shape and back.
public class SelectionTests
{
	[Fact]
	public void ProcedureScenesGoThroughTheMiniGameOthersLoadAfterAFifthOfASecond()
	{
		// LabourRoom goes through CMainScene and keeps loadSceneName for afterwards. Ultrasound
		// and Surgery_Scene load between 0.16 and 0.22 seconds whether or not ads are removed.
		// Home loads level 1.
		Scene.Begin(2);
		SS selection = Scene.Add<SS>("selection");
		Scene.Open();
		selection.LoadScene("LabourRoom");
		Engine.Step();
		Assert.Equal("CMainScene", Application.loadedLevelName);
		Assert.Equal("LabourRoom", DProjectManager.loadSceneName);

		foreach (string scene in new string[] { "Ultrasound", "Surgery_Scene" })
		{
			Scene.Begin(2);
			PlayerPrefs.SetInt("RemoveAds", scene == "Surgery_Scene" ? 1 : 0);
			selection = Scene.Add<SS>("selection");
			Scene.Open();
			selection.LoadScene(scene);
			Engine.Run(0.16f);
			Assert.Equal("CharacterSelection", Application.loadedLevelName);
			Engine.Run(0.06f);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Scene.Begin(2);
		selection = Scene.Add<SS>("selection");
		Scene.Open();
		selection.Home();
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SelectionShowsScenesOnceAfterGameplayAndScrollsToTheStoredScene()
	{
		Scene.Begin(2);
		// Coming from gameplay shows scene selection, clears the flag and leaves sceneIndex at 0.
		// The scroller still ends at endpoints[6], which is -6, within 1.1 seconds, when the menu
		// screen is also turned off.
		ProjectManager.isFromGamePlay = true;
		PlayerPrefs.SetInt("sceneIndex", 6);
		CheckisFromGamePlay check = Scene.Add<CheckisFromGamePlay>("check");
		check.BabySelection = Scene.Add("babies");
		check.SceneSelection = Scene.Hidden("scenes");
		GameObject scroller = Scene.Add("scroller");
		scroller.AddComponent<iTweenMoveHelper>().EndPoint = new Vector3(-1, 0, 0);
		scroller.AddComponent<SSTweenMovehelper>().endpoints = new float[] { 0, -1, -2, -3, -4, -5, -6 };
		ScreenOffOfMainMenu screenOff = Scene.Add<ScreenOffOfMainMenu>("screenOff");
		screenOff.Screen = Scene.Add("menuScreen");
		Scene.Open();
		Assert.True(check.SceneSelection.activeSelf);
		Assert.False(check.BabySelection.activeSelf);
		Assert.False(ProjectManager.isFromGamePlay);
		Assert.Equal(0, PlayerPrefs.GetInt("sceneIndex"));
		screenOff.Screen.SetActive(true);
		Engine.Run(1.1f);
		Assert.Equal(-6, scroller.transform.position.x);
		Assert.False(screenOff.Screen.activeSelf);

		Scene.Begin(2);
		check = Scene.Add<CheckisFromGamePlay>("check");
		check.BabySelection = Scene.Hidden("babies");
		check.SceneSelection = Scene.Add("scenes");
		// Without the flag, baby selection shows and TweenHelperValue stores its prefValue 3 as
		// sceneIndex. BabySelected saves msg as the baby pref and switches to scene selection.
		TweenHelperValue value = Scene.Add<TweenHelperValue>("value");
		value.prefValue = 3;
		BabySelection baby = Scene.Add<BabySelection>("twin", 0, 0, check.BabySelection);
		baby.msg = "twin";
		baby.SelectionScene = check.SceneSelection;
		baby.BabyObject = check.BabySelection;
		Scene.Open();
		Assert.True(check.BabySelection.activeSelf);
		Assert.False(check.SceneSelection.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("sceneIndex"));
		baby.SendMessage("BabySelected");
		Assert.Equal("twin", PlayerPrefs.GetString("baby"));
		Assert.True(check.SceneSelection.activeSelf);
		Assert.False(check.BabySelection.activeSelf);
	}

	/// <summary>
	/// Puts a Locker under a UI Button, with the video icon hidden, the lock icon shown, a hidden
	/// unlock pop-up and a ScrollRect to freeze while the pop-up is open.
	/// </summary>
	static Locker Lock(LockID id, float x)
	{
		GameObject button = Scene.Add(id + "Button", null, x);
		button.AddComponent<Button>();
		Locker locker = Scene.Add<Locker>(id + "Lock", x, 0, button);
		locker.lockID = id;
		locker.hasVideo = true;
		locker.videoIcon = Scene.Hidden("video", button);
		locker.LockIcon = Scene.Add("lockIcon", button);
		locker.unlockPopUp = Scene.Hidden("popUp");
		locker.scroller = Scene.Add("scroller");
		locker.scroller.AddComponent<ScrollRect>();
		return locker;
	}

	[Fact]
	public void LockersKeepButtonsDisabledUnlessTheirPrefIsNone()
	{
		// A pref of "None" unlocks: the Button is enabled, the locker and lock icon are destroyed
		// and the video icon shows. Any other value keeps the Button disabled. The pop-up disables
		// scrolling while open, and closing it turns scrolling back on.
		Scene.Begin(2);
		PlayerPrefs.SetString("surgery", "None");
		PlayerPrefs.SetString("ultrasound", "ultrasound");
		Locker open = Lock(LockID.surgery, -2);
		Locker shut = Lock(LockID.ultrasound, 2);
		Scene.Open();
		Engine.Step();
		Assert.True(open.transform.parent.GetComponent<Button>().enabled);
		Assert.True(open == null);
		Assert.True(open.LockIcon == null);
		Assert.True(open.videoIcon.activeSelf);
		Assert.False(shut.transform.parent.GetComponent<Button>().enabled);
		Assert.False(shut.videoIcon.activeSelf);
		shut.UnlockDialogueBox();
		Assert.True(shut.unlockPopUp.activeSelf);
		Assert.False(shut.scroller.GetComponent<ScrollRect>().enabled);
		shut.CloseUnlockDialogueBox();
		Assert.False(shut.unlockPopUp.activeSelf);
		Assert.True(shut.scroller.GetComponent<ScrollRect>().enabled);
	}

	[Fact]
	public void ScreenScriptsSetNineBySixteenAndTheCGameShakesOnABomb()
	{
		// Each screen script, added on a 1000 by 1000 screen, leaves the aspect at 1 until Open
		// sets 0.5625, which is 9 / 16.
		System.Action[] shapes = { delegate { Scene.Add<MultiRes>("shape"); }, delegate { Scene.Add<MultiResolution_Telrara>("shape"); },
			delegate { Scene.Add<CmultiRez>("cmultiRez"); } };
		foreach (System.Action shape in shapes)
		{
			Scene.Begin();
			Screen.width = Screen.height = 1000;
			shape();
			Assert.Equal(1, Camera.main.aspect);
			Scene.Open();
			Assert.Equal(0.5625f, Camera.main.aspect);
		}
		// The last object built, cmultiRez, also fires the Jerk trigger one frame after Cbombing
		// is set.
		Animator animator = GameObject.Find("cmultiRez").GetComponent<Animator>();
		Assert.Empty(animator.triggers);
		CCAppController.Cbombing = true;
		Engine.Step();
		Assert.Contains("Jerk", animator.triggers);
	}

	[Fact]
	public void BackTapRestoresTimeAndReturnsToSelection()
	{
		// The back tap clears backScreen, restores timeScale from 0.5 to 1 and loads level 2.
		Scene.Begin(3);
		CCAppController.backScreen = true;
		Time.timeScale = 0.5f;
		BackOrNot back = Scene.Add<BackOrNot>("back");
		Scene.Open();
		Scene.Tap(back);
		Assert.False(CCAppController.backScreen);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Application.loadedLevel);
	}
}
