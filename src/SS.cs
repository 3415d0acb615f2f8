/*
 * Routes scene-load requests. When RemoveAds is not 1, the five listed scenes go through
 * CMainScene, with the target stored in DProjectManager.loadSceneName. All other requests load
 * through SceneLoader after 0.2 seconds. Home loads build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SS : MonoBehaviour {

	// Use this for initialization
	void Start () {

    }


    public void LoadScene(string nameOfScene)
    {
        if (nameOfScene == "BabyCleaning" || nameOfScene == "Surgery_Scene" || nameOfScene == "Spinal_Injection_scene" || nameOfScene == "LabourRoom" || nameOfScene == "OperationTherater")
        {
            // A missing RemoveAds key reads as 0, so these scenes take the CMainScene route until
            // it is set to 1.
            if(PlayerPrefs.GetInt("RemoveAds") != 1)
            {
                DProjectManager.loadSceneName = nameOfScene;
                Application.LoadLevel("CMainScene");
            }
            else
            {
                StartCoroutine(WaitAndLoadScenePlayCompletionParticle(0.2f, nameOfScene));
            }
        }
        else
        {
            StartCoroutine(WaitAndLoadScenePlayCompletionParticle(0.2f, nameOfScene));
        }
    }

    IEnumerator WaitAndLoadScenePlayCompletionParticle(float waitTime, string nameOfScene)
    {
        yield return new WaitForSeconds(waitTime);
        SceneLoader.LoadScene(nameOfScene);
    }

    public void Home()
    {
        SceneLoader.LoadScene(1);
    }
}
