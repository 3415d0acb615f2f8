/*
 * Draws Fhighscore as a GUI label at a screen-scaled position. Start enables the ad caller and,
 * after 0.01 seconds, clears Ftimeover and loads the stored target scene.
 */
using UnityEngine;

public class FFinalHighScore : MonoBehaviour {

	public GUIStyle bubbleStyle;
	public int fontSize;
	public Vector2 ScorePos;
	private static string _bubbleTxt;
	Vector3 rectPosition;
	

	
	void Awake()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Font size is scaled by getMWidth and then floored to a whole number.
		bubbleStyle.fontSize = Mathf.FloorToInt( CCAppController.getMWidth(fontSize));
	}
	
	void Start() 
	{
		GameObject.Find ("AdCallerCMain").GetComponent<ChartBoostGeneric> ().enabled = true;
		Invoke ("Load", 0.01f);
	}
	
	
	
	public void Load()
	{
		CCAppController.Ftimeover = false;
		SceneLoader.LoadSceneByName(DProjectManager.loadSceneName);
		
		
	}
	
	
	
	void Update () {
		
		// The text is rebuilt from Fhighscore every frame, so a value passed to SetText lasts only
		// until the next Update.
		_bubbleTxt = "" + CCAppController.Fhighscore;

	}
	
	
	// Used to draw new format of results with sprite background
	void OnGUI()
	{
		GUI.Label(new Rect(CCAppController.getMWidth(ScorePos.x), CCAppController.getMHeight(ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
	}
	
	
	static public void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
	}
	
}
