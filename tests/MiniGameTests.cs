/*
 * Covers the C mini-game and the replay gate in front of it. Game sets the static DProjectManager
 * scene name, the replay flag and RemoveAds before building a MiniGame with all its dialogs, so
 * Open sees those values in place. Bucket and Timer build the parts of a round: hidden scoring
 * items under a pop-up parent, and a countdown with its time-over panel. GameOver ends a round
 * with a bomb and returns the shown restart panel. Scores, high scores, time-over and replay state
 * live in statics on CCAppController and DProjectManager and in PlayerPrefs, and each test asserts
 * on these.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The C mini-game in CMainScene.
public class MiniGameTests
{
	/// <summary>
	/// lastScene and secondLastScene name the scenes that get the C game with the 300 target. The
	/// replay counter holds the images "3", "2" and "1", all disabled until Open shows one based on
	/// replayTextCount.
	/// </summary>
	static MiniGame Game(string scene, bool replay = false, int removeAds = 0)
	{
		Scene.Begin(3);
		DProjectManager.loadSceneName = scene;
		DProjectManager.isReplay = replay;
		PlayerPrefs.SetInt("RemoveAds", removeAds);
		MiniGame game = Scene.Add<MiniGame>("MiniGame");
		game.lastScene = "BabyCleaning";
		game.secondLastScene = "Surgery_Scene";
		game.setTargetScore = true;
		game.targetScore = 300;
		game.miniGame = Scene.Hidden("cGame");
		game.miniGameTapOddOne = Scene.Hidden("fGame");
		game.gamePlayDialog = Scene.Add("playDialog");
		game.gameReplayDialog = Scene.Hidden("replayDialog");
		game.replayText = Scene.Add("replayText");
		game.replayTextTimes = Scene.Hidden("times");
		foreach (string count in new string[] { "3", "2", "1" })
			Scene.Add(count, game.replayTextTimes).AddComponent<Image>().enabled = false;
		game.score300 = Scene.Hidden("score300");
		game.playGame = Scene.Add("playGame");
		Scene.Add("WatchVideoHandler").AddComponent<WatchVieo>();
		Scene.Top("Vungle").AddComponent<InitializeVungle>();
		Scene.Open();
		return game;
	}

	[Fact]
	public void TheLastTwoScenesPlayTheCGameForThreeHundredPointsOthersTheFGame()
	{
		// For BabyCleaning, Open shows score300, hides playGame and sets requiredScore to 300, and
		// StartMiniGame opens the C game and closes the play dialog. For LabourRoom, Open resets
		// replayTextCount to -1 and StartMiniGame opens the F game instead.
		MiniGame game = Game("BabyCleaning");
		Assert.True(game.score300.activeSelf);
		Assert.False(game.playGame.activeSelf);
		Assert.Equal(300, DProjectManager.requiredScore);
		game.StartMiniGame();
		Assert.True(game.miniGame.activeSelf);
		Assert.False(game.gamePlayDialog.activeSelf);
		game = Game("LabourRoom");
		Assert.Equal(-1, MiniGame.replayTextCount);
		game.StartMiniGame();
		Assert.True(game.miniGameTapOddOne.activeSelf);
		Assert.False(game.miniGame.activeSelf);
		// SceneSelection loads level 2 on the next frame. With RemoveAds 1, a Surgery_Scene entry
		// loads that scene straight from Open.
		game.SceneSelection();
		Engine.Step();
		Assert.Equal(2, Application.loadedLevel);
		Game("Surgery_Scene", false, 1);
		Assert.Equal("Surgery_Scene", Application.loadedLevelName);
	}

	[Fact]
	public void AfterAFailedRoundThreeRewardedVideosReplayTheScene()
	{
		// replayTextCount 3 with isReplay true makes Open clear isReplay and show the counter with
		// image "3". Each WatchVideoCaller destroys the current image and shows the next lower
		// one. After two calls the level is still CMainScene. The third call stores 1 under the
		// saved scene's name and loads that scene.
		MiniGame.replayTextCount = 3;
		MiniGame game = Game("BabyCleaning", true);
		Assert.False(DProjectManager.isReplay);
		Assert.True(game.gameReplayDialog.activeSelf && game.replayTextTimes.activeSelf);
		Assert.False(game.replayText.activeSelf || game.miniGame.activeSelf);
		Assert.True(GameObject.Find("3").GetComponent<Image>().enabled);
		game.WatchVideoCaller();
		Assert.Null(GameObject.Find("3"));
		Assert.True(GameObject.Find("2").GetComponent<Image>().enabled);
		game.WatchVideoCaller();
		Assert.True(GameObject.Find("1").GetComponent<Image>().enabled);
		Engine.Step();
		Assert.Equal("CMainScene", Application.loadedLevelName);
		game.WatchVideoCaller();
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("BabyCleaning"));
		Assert.Equal("BabyCleaning", Application.loadedLevelName);
	}

	/// <summary>
	/// The bucket's hidden pop-up parent holds four inactive CHitting items of types 1, 3, 2 and 4
	/// in that order. The score, coin and time fields share one "scoreAnim" prefab, which is why a
	/// hit leaves a "scoreAnim(Clone)" to find later.
	/// </summary>
	static CGeneratingObjects Bucket(float x, GameObject parent)
	{
		CGeneratingObjects bucket = Scene.Add("bucket", parent, x, 0).AddComponent<CGeneratingObjects>();
		bucket.parent = Scene.Hidden("popUp", bucket.gameObject);
		bucket.parent.AddComponent<CAnimationReset>();
		int[] types = { 1, 3, 2, 4 };
		bucket.objects = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			CHitting item = Scene.Add<CHitting>("item" + types[i], x, 0, bucket.parent);
			item.characterType = types[i];
			item.parent = bucket.parent;
			item.charscore = item.coinscore = item.time = Engine.Prefab("scoreAnim");
			item.charscore.AddComponent<CDestroyscoreanim>();
			item.bomb = Engine.Prefab("bomb");
			item.gameObject.SetActive(false);
			bucket.objects[i] = item.gameObject;
		}
		return bucket;
	}

	static CTimer Timer(float seconds)
	{
		CTimer timer = Scene.Add<CTimer>("Timmer");
		timer.timer = seconds;
		timer.timeOver = Scene.Hidden("timeOver");
		timer.gameObject.AddComponent<CHighScore>();
		return timer;
	}

	[Fact]
	public void ARoundPopsItemsThatScoreAndABombReplays()
	{
		Scene.Begin(3);
		// The special bucket outside the round shows objects[3], the type 4 item, only on the
		// seventh Generate. Its pop-up parent is Reset after each of the first six so every
		// Generate starts from an inactive parent.
		CGeneratingObjects special = Bucket(-2, null);
		GameObject round = Scene.Hidden("round");
		CActivateObjects pop = round.AddComponent<CActivateObjects>();
		CGeneratingObjects bucket = Bucket(1, round);
		// All nine slots point at one bucket, so whichever slot the round picks, the shown item is
		// in bucket.objects. After one second it is one of the first three, types 1, 3 or 2.
		pop.buckets = new GameObject[9];
		for (int i = 0; i < 9; i++)
			pop.buckets[i] = bucket.gameObject;
		CTimer timer = Timer(3);
		timer.gameObject.SetActive(false);
		CPlay play = Scene.Add<CPlay>("play", 0, -3, Scene.Add("menu"));
		play.arr = new GameObject[] { round, timer.gameObject };
		play.lay.value = 1;
		Scene.Open();
		for (int i = 0; i < 7; i++)
		{
			Assert.False(special.parent.activeSelf);
			special.SendMessage("Generate");
			Assert.Equal(i == 6, special.objects[3].activeSelf);
			if (i < 6)
				special.parent.SendMessage("Reset");
		}
		Scene.Tap(play);
		Assert.False(play.transform.parent.gameObject.activeSelf);
		Engine.Run(1);
		int shown = System.Array.FindIndex(bucket.objects, delegate(GameObject item) { return item.activeSelf; });
		Assert.InRange(shown, 0, 2);
		// Each item is tapped twice. Type 1 leaves the score at 5, type 3 brings it to 25, and
		// type 2 adds nothing but extends the timer. That gives 5, 25, 25, and only the third pass
		// raises timer.timer.
		for (int i = 0; i < 3; i++)
		{
			foreach (GameObject item in bucket.objects)
				item.SetActive(false);
			bucket.objects[i].SetActive(true);
			float left = timer.timer;
			Scene.Tap(bucket.objects[i].GetComponent<CHitting>());
			Scene.Tap(bucket.objects[i].GetComponent<CHitting>());
			Assert.Equal(new int[] { 5, 25, 25 }[i], CCAppController.Cscore);
			Assert.Equal(i == 2, timer.timer > left);
		}
		Assert.Contains("Scale", bucket.parent.GetComponent<Animator>().triggers);
		Assert.Contains("Score : 25", Engine.Labels);
		Assert.Contains("0" + (int)timer.timer, Engine.Labels);
		GameObject scoreAnim = GameObject.Find("scoreAnim(Clone)");
		scoreAnim.SendMessage("Destroy");
		Engine.Step();
		Assert.True(scoreAnim == null);
		// Hitting the type 4 item resets Cscore to 0, sets isReplay and destroys the round object.
		Scene.Tap(special.objects[3].GetComponent<CHitting>());
		Assert.Equal(0, CCAppController.Cscore);
		Assert.True(DProjectManager.isReplay);
		Assert.Null(GameObject.Find("round"));
	}

	/// <summary>
	/// Seeds the stored C high score at 300, the current score and the saved scene, then sends Dest
	/// to a CBombDestroy. Ctimeover is set at once and the restart panel shows a frame later. The
	/// ad component starts disabled so the test can see game over enable it.
	/// </summary>
	static CRestart GameOver(int score, string savedScene)
	{
		Scene.Begin(3);
		PlayerPrefs.SetInt("CHighScore", 300);
		CCAppController.Cscore = score;
		DProjectManager.loadSceneName = savedScene;
		Scene.Add("AdCallerCMain").AddComponent<ChartBoostGeneric>().enabled = false;
		Scene.Add("count").AddComponent<CGamePlayCount>();
		CTimer timer = Timer(10);
		CRestart restart = timer.timeOver.AddComponent<CRestart>();
		restart.layer.value = 1;
		timer.timeOver.AddComponent<BoxCollider2D>();
		timer.timeOver.AddComponent<CFinalScore>();
		timer.timeOver.AddComponent<CFinalHighScore>();
		Scene.Add("bomb").AddComponent<CBombDestroy>();
		Scene.Open();
		Assert.Equal(300, CCAppController.Chighscore);
		GameObject.Find("bomb").SendMessage("Dest");
		Assert.True(CCAppController.Ctimeover);
		Engine.Step();
		Assert.True(restart.gameObject.activeSelf);
		return restart;
	}

	[Fact]
	public void GameOverKeepsTheHighScoreAndMovesOnByScore()
	{
		// A score of 600 beats 300, so it is stored, two labels read 600 and the saved scene
		// loads. A score of 100 keeps 300, sets isReplay and reloads CMainScene. A score of 0 with
		// LabourRoom saved still loads LabourRoom.
		CRestart restart = GameOver(600, "OperationTherater");
		Engine.Step();
		Assert.Equal(600, PlayerPrefs.GetInt("CHighScore"));
		Assert.True(GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>().enabled);
		Assert.Equal(new string[] { "600", "600" }, Engine.Labels.FindAll(delegate(string label) { return label == "600"; }));
		Engine.Step();
		Assert.Equal("OperationTherater", Application.loadedLevelName);

		GameOver(100, "OperationTherater");
		Engine.Step();
		Assert.Equal(300, PlayerPrefs.GetInt("CHighScore"));
		Assert.True(DProjectManager.isReplay);
		Assert.Equal("CMainScene", Application.loadedLevelName);

		GameOver(0, "LabourRoom");
		Engine.Step();
		Assert.Equal("LabourRoom", Application.loadedLevelName);

		restart = GameOver(600, "OperationTherater");
		// Pressing on the restart panel returns to level 2 instead.
		Input.Press(Camera.main.WorldToScreenPoint(restart.transform.position));
		Engine.Step();
		Assert.Equal(2, Application.loadedLevel);
	}
}
