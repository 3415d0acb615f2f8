/*
 * Drives the ad-gated unlocks and purchase buttons with the Scene and Engine helpers. Each test
 * builds objects, calls Scene.Open to start them, then taps, sends messages or advances time, and
 * asserts on PlayerPrefs and object state. Ads adds the two video objects every ad test needs.
 * Locked builds a tk2dButton that carries a WatchVideoHandler and a child video icon. Unlocks are
 * stored in PlayerPrefs under the locked object's name, and the loop test depends on that value
 * outlasting a Scene.Begin.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Ads and purchases.
public class AdTests
{
	/// <summary>
	/// Adds the video handler object and a top-level object named "Vungle", which is also the name
	/// the scene-change test looks for after loading a level.
	/// </summary>
	static void Ads()
	{
		Scene.Add("WatchVideoHandler").AddComponent<WatchVieo>();
		Scene.Top("Vungle").AddComponent<InitializeVungle>();
	}

	/// <summary>
	/// Places a locked button at (0, -2) that sends message to target, adds a WatchVideoHandler and
	/// a child "video icon". The first test shows the handler changes messageName to
	/// WatchVideoCaller while locked and removes the icon once unlocked.
	/// </summary>
	static tk2dButton Locked(string name, string message, GameObject target)
	{
		tk2dButton button = Scene.Add<tk2dButton>(name, 0, -2);
		button.targetObject = target;
		button.messageName = message;
		button.gameObject.AddComponent<WatchVideoHandler>();
		Scene.Add("video icon", button.gameObject);
		return button;
	}

	[Fact]
	public void AWatchedVideoOpensTheButtonLockForGood()
	{
		// Pass 0 passes true to Scene.Begin and taps the locked button to watch the video. Pass 1
		// skips that tap, so its asserts hold only if the 1 stored under "scissors" survives into
		// the next Scene.Begin.
		for (int visit = 0; visit < 2; visit++)
		{
			Scene.Begin(4, visit == 0);
			Ads();
			NexTObjectToActivate task = Scene.Add<NexTObjectToActivate>("task", 2, 2);
			task.NextObject = Scene.Hidden("next");
			tk2dButton button = Locked("scissors", "NextObjectActivateCall", task.gameObject);
			// The pad is created with a null target and then pointed at itself, so its
			// EnableDragableCollider message reaches its own object. Tapping it removes its
			// tk2dButton, and after one second its collider height is 0.83.
			tk2dButton pad = Locked("pad", "EnableDragableCollider", null);
			pad.targetObject = pad.gameObject;
			pad.transform.position = new Vector3(2, -2, 0);
			Scene.Open();
			if (visit == 0)
			{
				Assert.Equal("WatchVideoCaller", button.messageName);
				Scene.Tap(button);
				Assert.Equal(1, PlayerPrefs.GetInt("scissors"));
			}
			Scene.Tap(pad);
			Assert.Null(pad.GetComponent<tk2dButton>());
			Engine.Run(1);
			Assert.Equal(0.83f, pad.GetComponent<BoxCollider2D>().size.y);
			// Once unlocked, the icon is gone and the scissors button has its original target and
			// message back, so a tap activates the task's next object.
			Assert.Null(GameObject.Find("video icon"));
			Assert.Same(task.gameObject, button.targetObject);
			Scene.Tap(button);
			Assert.True(task.NextObject.activeSelf);
		}
	}

	[Fact]
	public void AWatchedVideoUnlocksUiButtonsAndDragTools()
	{
		Scene.Begin(4);
		Ads();
		GameObject uiButton = Scene.Add("ultrasoundButton");
		uiButton.AddComponent<Button>();
		WatchVideoHandlerForUIButton uiLock = Scene.Add<WatchVideoHandlerForUIButton>("uiLock", 0, 0, uiButton);
		GameObject syringe = Scene.Add("syringe", null, 2, 2);
		DragHh drag = syringe.AddComponent<DragHh>();
		syringe.AddComponent<BoxCollider2D>();
		WatchVideoHandlerUtility toolLock = syringe.AddComponent<WatchVideoHandlerUtility>();
		toolLock.handIndicator = Scene.Part("hand");
		tk2dButton video = Scene.Add<tk2dButton>("toolVideo", -2, 2);
		video.targetObject = syringe;
		video.messageName = "WatchVideoCaller";
		toolLock.videoButton = video.gameObject;
		Scene.Open();
		// Both the UI Button and the drag component start disabled. Calling WatchVideoCaller and
		// stepping one frame enables the Button and destroys the lock component itself, which
		// Unity's null comparison shows.
		Assert.False(uiButton.GetComponent<Button>().enabled || drag.enabled);
		uiLock.WatchVideoCaller();
		Engine.Step();
		Assert.True(uiButton.GetComponent<Button>().enabled);
		Assert.True(uiLock == null);

		// The tool is unlocked through its tk2dButton. The tap enables DragHh and the hand
		// renderer, destroys the video button and stores 1 under the tool's object name.
		Scene.Tap(video);
		Assert.True(drag.enabled && toolLock.handIndicator.GetComponent<Renderer>().enabled);
		Assert.Null(GameObject.Find("toolVideo"));
		Assert.Equal(1, PlayerPrefs.GetInt("syringe"));
	}

	[Fact]
	public void AdsStartUpUnlessRemovedAndTheVideoPlayerStaysAcrossScenes()
	{
		// Counts are compared with the value read before each pass because the static counter
		// carries over. With RemoveAds 0, Open copies the key and loads one interstitial. With
		// RemoveAds 1 the key stays null and nothing loads. The hidden-interstitial event then
		// adds one more in both cases, giving loaded + 1 - removeAds and loaded + 2 - removeAds.
		for (int removeAds = 0; removeAds < 2; removeAds++)
		{
			Scene.Begin();
			PlayerPrefs.SetInt("RemoveAds", removeAds);
			AppLovin.sdkKey = null;
			int loaded = AppLovin.interstitialsLoaded;
			Ads();
			Lovin lovin = Scene.Add<Lovin>("AppLovin");
			// sdkKey is a private instance field, so it is set through reflection before Open.
			typeof(Lovin).GetField("sdkKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(lovin, "key");
			Scene.Add<GoogleAnalytics>("analytics");
			Scene.Open();
			Assert.Equal(removeAds == 0 ? "key" : null, AppLovin.sdkKey);
			Assert.Equal(loaded + 1 - removeAds, AppLovin.interstitialsLoaded);
			lovin.gameObject.SendMessage("onAppLovinEventReceived", "HIDDENINTER");
			Assert.Equal(loaded + 2 - removeAds, AppLovin.interstitialsLoaded);
		}
		Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity", GoogleAnalytics.GAActivity.className);
		// Loading level 1 checks which objects outlive the scene change: the top-level video
		// object stays and the other ad object does not.
		Application.LoadLevel(1);
		Engine.Step();
		Assert.NotNull(GameObject.Find("Vungle"));
		Assert.Null(GameObject.Find("AppLovin"));
	}

	/// <summary>
	/// The first tap on premium requests its SKU, and a following tap on pro adds nothing. After
	/// premium receives Clicked, one more tap on pro leaves the three requests asserted below.
	/// Clicked on pro never sets RemoveAds.
	/// </summary>
	[Fact]
	public void PacksTwoAndFiveAskForTheirSkuOnceUntilClickedAndStayUnpaid()
	{
		Scene.Begin(1);
		InAppBtn billing = Scene.Add("OpenIAB").AddComponent<InAppBtn>();
		InAppPurchased premium = Scene.Add<InAppPurchased>("premium", -2, 0);
		premium.inappNumber = 2;
		InAppPurchased pro = Scene.Add<InAppPurchased>("pro", 2, 0);
		pro.inappNumber = 5;
		Scene.Open();
		Scene.Tap(premium);
		Scene.Tap(pro);
		Assert.Equal(new string[] { "thispremium_pack" }, billing.requests);
		premium.SendMessage("Clicked");
		Scene.Tap(pro);
		Assert.Equal(new string[] { "thispremium_pack", "thispremium_pack", "thisbuy_pro" }, billing.requests);
		pro.SendMessage("Clicked");
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
	}
}
