using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the objects of a scene as Unity would load them: under an inactive root, fields set, then
// woken together. The camera and the sound player come from the first scene and are kept.
public static class Scene
{
	public static GameObject Root;
	static List<GameObject> tops = new List<GameObject>();

	public static void Begin(int level = 0, bool clearPrefs = true)
	{
		Engine.Reset();
		if (clearPrefs)
			PlayerPrefs.DeleteAll();
		CCAppController.backScreen = CCAppController.gameOver = CCAppController.chartBoostShow = false;
		CCAppController.Ctimeover = CCAppController.Cbombing = CCAppController.Ftimeover = false;
		CCAppController.volume = true;
		CCAppController.Cscore = CCAppController.Chighscore = CCAppController.Fhighscore = CCAppController.FnoOfGames = 0;
		DProjectManager.isReplay = false;
		DProjectManager.requiredScore = 500;
		ProjectManager.isFromGamePlay = ProjectManager.BackButton = false;
		Engine.Scenes.AddRange(new string[] { "Splash", "MainMenu", "CharacterSelection", "CMainScene", "LabourRoom",
			"Spinal_Injection_scene", "OperationTherater", "Surgery_Scene", "BabyCleaning", "Ultrasound" });
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		Object.DontDestroyOnLoad(camera);
		GameObject manager = new GameObject("ProjectManager");
		manager.SetActive(false);
		ProjectManager projectManager = manager.AddComponent<ProjectManager>();
		projectManager.sounds = new AudioClip[System.Enum.GetValues(typeof(SoundName)).Length];
		for (int i = 0; i < projectManager.sounds.Length; i++)
			projectManager.sounds[i] = new AudioClip { name = ((SoundName)i).ToString() };
		projectManager.particles = new GameObject[] { Engine.Prefab("Task_Complition"), Engine.Prefab("Ending_celebrations") };
		manager.SetActive(true);
		if (level > 0)
		{
			Application.LoadLevel(level);
			Engine.Step();
		}
		tops.Clear();
		Root = Top("scene");
	}

	// An object at the top of the scene, as one kept across loads must be.
	public static GameObject Top(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		tops.Add(gameObject);
		return gameObject;
	}

	public static GameObject Add(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = (parent ?? Root).transform;
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	// An object with a script and the parts its scene gives it.
	public static T Add<T>(string name, float x = 0, float y = 0, GameObject parent = null) where T : Component, new()
	{
		GameObject gameObject = Add(name, parent, x, y);
		gameObject.AddComponent<BoxCollider2D>();
		gameObject.AddComponent<SpriteRenderer>();
		gameObject.AddComponent<Animator>();
		gameObject.AddComponent<AudioSource>().clip = new AudioClip();
		return gameObject.AddComponent<T>();
	}

	// A part of a procedure: its renderer and animator wait to be switched on.
	public static GameObject Part(string name, GameObject parent = null)
	{
		GameObject gameObject = Add(name, parent);
		gameObject.AddComponent<SpriteRenderer>().enabled = false;
		gameObject.AddComponent<Animator>().enabled = false;
		return gameObject;
	}

	public static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject gameObject = Part(name, parent);
		gameObject.SetActive(false);
		return gameObject;
	}

	// A tool that the player drags; it lands 1.5 above the pointer.
	public static Drag_object Tool(string name, float x = 0, float y = -3)
	{
		Drag_object tool = Add<Drag_object>(name, x, y);
		tool.gameObject.AddComponent<Rigidbody2D>();
		return tool;
	}

	public static void Drop(Component tool, Component target)
	{
		Drag(tool, target.transform.position - new Vector3(0, 1.5f, 0));
		Input.Release();
		Engine.Step();
	}

	// The mother, whose lips show lips[0] at rest.
	public static MomyAnimationController Mom()
	{
		MomyAnimationController mom = Add<MomyAnimationController>("mom", 0, 8);
		mom.lipExpression = Part("lips");
		mom.lips = new Sprite[] { new Sprite(), new Sprite(), new Sprite() };
		return mom;
	}

	// The packet that shows now and the one that follows it.
	public static GameObject[] Packets()
	{
		return new GameObject[] { Add("current"), Hidden("next") };
	}

	public static void Swapped(GameObject[] packets)
	{
		Assert.False(packets[0].activeSelf);
		Assert.True(packets[1].activeSelf);
	}

	public static bool Effect(string name)
	{
		return GameObject.Find(name + "(Clone)") != null;
	}

	public static void Open()
	{
		foreach (GameObject top in tops)
			top.SetActive(true);
		Engine.Step();
	}

	public static void Tap(Component target)
	{
		Engine.Tap(target.transform.position);
	}

	public static void Drag(Component tool, Vector2 to)
	{
		Input.Press(Camera.main.WorldToScreenPoint(tool.transform.position));
		Engine.Step();
		Input.Move(Camera.main.WorldToScreenPoint(to));
		Engine.Step();
	}

	public static bool Playing(SoundName sound)
	{
		return ProjectManager.MFX.sources[(int)sound].isPlaying;
	}
}
