/*
 * Plays the F odd-tile game end to end. Round seeds the F high score at 5 and the saved scene,
 * builds the round with Program.Round, copies the spawner's ten character fields into an
 * FCharacterList, and taps play to start. Find returns the spawned clone named odd or tile, and
 * Program.Tiles gives the grid size asserted after each tap.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The F mini-game, tap the odd tile.
public class OddOneTests
{
	static FSpawner Round(float seconds, string savedScene)
	{
		Scene.Begin(3);
		DProjectManager.loadSceneName = savedScene;
		PlayerPrefs.SetInt("FHighScore", 5);
		GameObject play = Program.Round(Scene.Root, seconds);
		FSpawner spawner = play.GetComponent<FPlay>().plays[0].GetComponent<FSpawner>();
		FCharacterList list = Scene.Add<FCharacterList>("list");
		for (int i = 1; i <= 10; i++)
			typeof(FCharacterList).GetField("character" + i).SetValue(list, typeof(FSpawner).GetField("character" + i).GetValue(spawner));
		FBackgroundChange background = Scene.Add<FBackgroundChange>("background");
		background.backgrounds = new Sprite[] { new Sprite(), new Sprite() };
		Scene.Open();
		Scene.Tap(play.transform);
		return spawner;
	}

	static FSpriteClick Find(string name)
	{
		return GameObject.Find(name + "(Clone)").GetComponent<FSpriteClick>();
	}

	[Fact]
	public void OddTapsScoreWhileTheGridGrowsUntilTimeOver()
	{
		FSpawner spawner = Round(8, "LabourRoom");
		Assert.Contains(GameObject.Find("background").GetComponent<SpriteRenderer>().sprite,
			GameObject.Find("background").GetComponent<FBackgroundChange>().backgrounds);
		Assert.Same(spawner.character3, spawner.charList[2]);
		Assert.Same(spawner.character3, FCharacterList.charList[FCharacterList.charList.Count - 8]);
		List<int> grids = new List<int>();
		// Nine correct taps, half a second apart, grow the grid 4, 4, 6, 6, 9, 9, 12, 12, 16, 16,
		// two rounds per size. A wrong tile then ends at score 9 after 10 games. Three more
		// seconds clear the grid, store 9 over the old 5 and load the saved scene.
		for (int i = 0; i < 9; i++)
		{
			grids.Add(Program.Tiles());
			FSpriteClick odd = Find("odd");
			Scene.Tap(odd);
			Assert.True(odd.transform.GetChild(0).gameObject.activeSelf);
			Engine.Run(0.5f);
		}
		grids.Add(Program.Tiles());
		Assert.Equal(new int[] { 4, 4, 6, 6, 9, 9, 12, 12, 16, 16 }, grids);
		Scene.Tap(Find("tile"));
		Engine.Run(0.5f);
		Assert.Equal(9, CCAppController.Fscore);
		Assert.Equal(10, CCAppController.FnoOfGames);
		Assert.Contains("Score : 9", Engine.Labels);
		Engine.Run(3);
		Assert.Equal(0, Program.Tiles());
		Assert.Equal(9, PlayerPrefs.GetInt("FHighScore"));
		Assert.Equal("LabourRoom", Application.loadedLevelName);
		Assert.False(CCAppController.Ftimeover);
	}

	[Fact]
	public void GameOverKeepsTheHigherScoreATapReturnsToSelectionAndTheNextRoundStartsAfresh()
	{
		// With 0.05 seconds, the first odd tap reaches time over. The preset score of 2 ends as 3,
		// below the stored 5, so the labels read 3 and 5 and the high score stays 5. A new Round
		// starts fresh, with Fscore at 1 after one tap.
		Round(0.05f, "LabourRoom");
		Assert.Equal(5, CCAppController.Fhighscore);
		CCAppController.Fscore = 2;
		GameObject timeOver = GameObject.Find("timer").GetComponent<FTimer>().timeOver;
		ChartBoostGeneric ad = GameObject.Find("AdCallerCMain").GetComponent<ChartBoostGeneric>();
		Scene.Tap(Find("odd"));
		Assert.True(timeOver.activeSelf);
		Input.Press(Camera.main.WorldToScreenPoint(timeOver.transform.position));
		Engine.Step();
		Assert.Equal(5, PlayerPrefs.GetInt("FHighScore"));
		Assert.True(ad.enabled);
		Assert.Equal(new string[] { "3", "5" }, Engine.Labels.FindAll(delegate(string label) { return label != "00"; }));
		Assert.Equal(2, Application.loadedLevel);
		Round(8, "LabourRoom");
		Scene.Tap(Find("odd"));
		Assert.Equal(1, CCAppController.Fscore);
	}
}
