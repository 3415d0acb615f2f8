// The host's part for one round of the F mini-game (tap the odd tile): builds the objects its scene
// holds from the game's own scripts, taps as a player would, and prints what the game computed.
using System;
using UnityEngine;

public class Program
{
	static GameObject Tile(bool odd)
	{
		GameObject tile = Engine.Prefab(odd ? "odd" : "tile");
		tile.AddComponent<FSpriteClick>().isOdd = odd;
		tile.AddComponent<AudioSource>().clip = new AudioClip();
		tile.AddComponent<BoxCollider2D>();
		GameObject marker = Engine.Prefab("marker");
		marker.SetActive(false);
		marker.transform.parent = tile.transform;
		return tile;
	}

	static GameObject Add(string name, GameObject parent, bool active)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	public static int Tiles()
	{
		int count = 0;
		foreach (GameObject gameObject in Engine.Objects)
			if (gameObject.GetComponent<FSpriteClick>() != null)
				count++;
		return count;
	}

	static void Tap(string name)
	{
		Engine.Tap(GameObject.Find(name).transform.position);
		Engine.Run(0.5f);
	}

	// The round's objects as its scene holds them, under the scene's inactive root; returns the play button.
	public static GameObject Round(GameObject scene, float seconds)
	{
		FSpawner spawner = Add("spawner", scene, false).AddComponent<FSpawner>();
		for (int i = 1; i <= 10; i++)
			typeof(FSpawner).GetField("character" + i).SetValue(spawner, new GameObject[] { Tile(false), Tile(true) });
		FTimer timer = Add("timer", scene, false).AddComponent<FTimer>();
		timer.timer = seconds;
		timer.gameObject.AddComponent<FHighScore>();
		timer.timeOver = Add("timeOver", scene, false);
		timer.timeOver.AddComponent<BoxCollider2D>();
		timer.timeOver.AddComponent<FRestart>();
		timer.timeOver.AddComponent<FFinalScore>();
		timer.timeOver.AddComponent<FFinalHighScore>();
		Add("AdCallerCMain", scene, true).AddComponent<ChartBoostGeneric>().enabled = false;
		Add("count", scene, true).AddComponent<FGamePlayCount>();
		GameObject play = Add("play", Add("menu", scene, true), true);
		play.transform.position = new Vector3(0, -4, 0);
		play.AddComponent<BoxCollider2D>();
		play.AddComponent<FPlay>().plays = new GameObject[] { spawner.gameObject, timer.gameObject };
		return play;
	}

	public static void Main()
	{
		Engine.Scenes.AddRange(new string[] { "Splash", "MainMenu", "CharacterSelection", "CMainScene", "LabourRoom" });
		Application.LoadLevel("CMainScene");
		Engine.Step();
		// Scene selection sent the player here on the way to the labour room.
		DProjectManager.loadSceneName = "LabourRoom";

		GameObject scene = new GameObject("FGame");
		scene.SetActive(false);
		GameObject camera = Add("Main Camera", scene, true);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<MultiRes>();
		Round(scene, 10);
		scene.SetActive(true);
		Engine.Step();

		Tap("play");
		int grid = 0;
		for (int i = 0; i < 4; i++)
		{
			grid = Tiles();
			Tap("odd(Clone)");
		}
		grid = Tiles();
		Tap("tile(Clone)");
		int score = CCAppController.Fscore;
		int taps = CCAppController.FnoOfGames;
		Engine.Run(10);

		Console.WriteLine("score: " + score);
		Console.WriteLine("taps counted: " + taps);
		Console.WriteLine("grid before the last tap: " + grid + " tiles");
		Console.WriteLine("high score: " + CCAppController.Fhighscore);
		Console.WriteLine("next scene: " + Application.loadedLevelName);
	}
}
