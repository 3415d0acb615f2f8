/*
 * Ends a round. Start flags the game as over, keeps the larger of score and high score and saves
 * it to PlayerPrefs, then ScoreCheck either loads the stored target scene or resets and replays
 * the level. Update loads level 2 when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class CRestart : MonoBehaviour {

	public LayerMask layer;
	void Start () {


		// Checing for High Score
		CCAppController.gameOver = true;
		// Example: score 12 with high score 9 stores 12. On a tie the high score stays.
		if(CCAppController.Cscore > CCAppController.Chighscore)
		{	
			CCAppController.Chighscore = CCAppController.Cscore;
		}
		PlayerPrefs.SetInt("CHighScore",CCAppController.Chighscore);
		PlayerPrefs.Save();

		ScoreCheck();

	}
	
	void Update () {
	 
	     if(CCAppController.backScreen==false)
		 {
			if( !CCAppController.backScreen && CCAppController.chartBoostShow == false && Utility.isClicked_2Dlayer (GetComponent<Collider2D> (), layer) )
		   {
				if(CCAppController.volume)
				{
					CCAppController.gameOver = false;				
				}
			    Application.LoadLevel(2);
		   }
	     }
	}

	public void ScoreCheck()
	{

		// These two scene names skip the score test and load at once.
		if (DProjectManager.loadSceneName == "LabourRoom" || DProjectManager.loadSceneName == "Spinal_Injection_scene") {

			GameObject.Find ("AdCallerCMain").GetComponent<ChartBoostGeneric> ().enabled = true;
			SceneLoader.LoadScene (DProjectManager.loadSceneName);
			return;
		}

		if (CCAppController.Cscore >= DProjectManager.requiredScore) {
			Debug.LogError ("Inside ScoreCheck ");
			GameObject.Find ("AdCallerCMain").GetComponent<ChartBoostGeneric> ().enabled = true;

			// Load is deferred by 0.01 seconds, so it runs in a later frame rather than within
			// this call.
			Invoke ("Load", 0.01f);

		} else {
			// Below the required score, the score and the timeover, bombing and game-over flags
			// are cleared, and the current level reloads.
			DProjectManager.isReplay = true;
			Debug.LogError ("Application Reloaded");
			CCAppController.Cscore = 0;
			CCAppController.Ctimeover = false;
			CCAppController.Cbombing = false;
			CCAppController.gameOver = false;
			Application.LoadLevel (Application.loadedLevel);
		}
	}

	public void Load()
    {        
        CCAppController.Ctimeover = false;
        CCAppController.Cbombing = false;
		SceneLoader.LoadSceneByName(DProjectManager.loadSceneName);	

    }

} 
