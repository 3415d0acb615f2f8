/*
 * Drives a mini-game screen. On scene start it resets the shared CCAppController flags, registers
 * itself on DProjectManager and picks a state from the loaded scene name and stored preferences.
 * For the scenes in lastScene and secondLastScene, a player without the RemoveAds preference faces
 * a rewarded-video gate, tracked by the static replayTextCount and shown through scene objects
 * named "3", "2" and "1". WatchVideoCaller asks for an ad, and VideoWatched advances the count,
 * then stores a per-scene preference and reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MiniGame : MonoBehaviour
{

    public GameObject miniGame;
	public GameObject miniGameTapOddOne;
	public string lastScene;
	public string secondLastScene;
	public bool setTargetScore;
	public int targetScore = 500;

	public GameObject gamePlayDialog;
    public GameObject gameReplayDialog;

    public GameObject replayText;
    public GameObject replayTextTimes;

	public GameObject score300;
	public GameObject playGame;
	/// <summary>
	/// Static, so the value survives the scene reload in VideoWatched. -1 means no gate, and 3 down
	/// to 0 track gate progress.
	/// </summary>
	public static int replayTextCount = -1;

	void Start () {
        CCAppController.Cscore = 0;

        CCAppController.Ctimeover = false;
        CCAppController.Cbombing = false;
        CCAppController.gameOver = false;

		Debug.LogError ("Start");
        DProjectManager.miniGame = this;

        // The flag is cleared here, so a later load of this scene starts normally unless the flag
        // is set again.
        if (DProjectManager.isReplay)
        {
            DProjectManager.isReplay = false;
            Replay();
        }
        else if (DProjectManager.loadSceneName == lastScene || DProjectManager.loadSceneName == secondLastScene)
        {
			// GetInt returns 0 for a missing key, so only a stored 1 skips the gate and loads a
			// fixed scene instead.
			if (PlayerPrefs.GetInt ("RemoveAds") != 1) {
				replayTextCount = 3;
				score300.SetActive (true);
				playGame.SetActive (false);
			}else if(DProjectManager.loadSceneName == lastScene){
				SceneManager.LoadScene("BabyCleaning");
			}else if(DProjectManager.loadSceneName == secondLastScene){
				SceneManager.LoadScene("Surgery_Scene");
			}
            
        }
        else
        {
			Debug.LogError("Inside Else Of ProjectManager.isReplay");
            replayTextCount = -1;
        }

		// The shared required score is overwritten only when this scene opts in.
		if (setTargetScore) {
			DProjectManager.requiredScore = targetScore;
		}
    }
	
	void Update () {
	}

    //For Main Button to start Mini Game
    public void StartMiniGame() {
        
        // Uses the same scene test as Start to choose which of the two games to show.
        if (DProjectManager.loadSceneName == lastScene ||
            DProjectManager.loadSceneName == secondLastScene)
        {
            miniGame.SetActive(true);
        }
        else {
            miniGameTapOddOne.SetActive(true);
        }
        
        gamePlayDialog.SetActive(false);
        gameReplayDialog.SetActive(false);
    }

    public void Replay()
    {
        miniGame.SetActive(false);
		miniGameTapOddOne.SetActive(false);
        gamePlayDialog.SetActive(false);
        gameReplayDialog.SetActive(true);

        CheckVid();
    }


    private void CheckVid()
    {
        // A stored 1 for this scene, written when VideoWatched finishes the gate, skips this
        // block. A count of 0 wraps back to 3, and the Image on the object named after the count
        // is enabled.
        if (PlayerPrefs.GetInt("" + DProjectManager.loadSceneName) == 0 && DProjectManager.loadSceneName == lastScene) {
            replayText.SetActive(false);
            replayTextTimes.SetActive(true);

            if (replayTextCount == 0)
            {
                replayTextCount = 3;
            }

            if (GameObject.Find("" + replayTextCount) != null)
            {
                GameObject.Find("" + replayTextCount).GetComponent<Image>().enabled = true;
            }
        }

        // Does the same for secondLastScene.
        if (PlayerPrefs.GetInt("" + DProjectManager.loadSceneName) == 0 && DProjectManager.loadSceneName == secondLastScene) {
            replayText.SetActive(false);
            replayTextTimes.SetActive(true);

            if (replayTextCount == 0)
            {
                replayTextCount = 3;
            }

            if (GameObject.Find("" + replayTextCount) != null)
            {
                GameObject.Find("" + replayTextCount).GetComponent<Image>().enabled = true;
            }
        }
    }

    public void WatchVideoCaller()
    {
        // The handler must exist and be active, or the request is dropped without notice. This
        // object's name is saved under ObjectToFind before the ad is requested.
        if (GameObject.Find("WatchVideoHandler") != null && GameObject.Find("WatchVideoHandler").activeInHierarchy)
        {
            Debug.LogError("WatchVideoCaller");
            PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
            GameObject.Find("WatchVideoHandler").GetComponent<WatchVieo>().SendMessage("ShowRewardedAd");
        }
    }

    public void VideoWatched()
    {
        Debug.LogError("VideoWatched " + replayTextCount);
        // For example, a count of 3 hides "3", drops to 2 and enables the Image on "2".
        if (replayTextCount == 3 || replayTextCount == 2)
        {
            if (GameObject.Find("" + replayTextCount) != null)
            {
                GameObject.Find("" + replayTextCount).SetActive(false);
            }
            
            replayTextCount--;

            if (GameObject.Find("" + replayTextCount) != null)
            {
                GameObject.Find("" + replayTextCount).GetComponent<Image>().enabled = true;
            }
        }
        else
        {
            Debug.LogError("VideoWatched Else");
            // At 1 the gate completes: the count becomes 0 and the scene key is set to 1. Other
            // counts, such as -1 or 0, only reload the scene.
            if (replayTextCount == 1)
            {
                replayTextCount--;
                PlayerPrefs.SetInt("" + DProjectManager.loadSceneName, 1);
            }
            Application.LoadLevel(DProjectManager.loadSceneName);
            Debug.LogError("VideoWatched");
        }
    }

	public void SceneSelection() {
		SceneLoader.LoadScene (2);

	}
}
