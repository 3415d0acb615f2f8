/*
 * Loads a configured scene after afterTime seconds. It can first write preferences that remove ads
 * and store None for each listed lock, which Locker.Check treats as unlocked. It can also wipe all
 * preferences.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMainMenuAfterTime : MonoBehaviour
{
    public string nameOfSceneToLoad;
    public float afterTime = 5f;
    public bool clearPref;
    public bool buildForVideo;

    // Use this for initialization
    void Start()
    {
        if(buildForVideo)
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
            PlayerPrefs.SetString(LockID.ultrasound.ToString(), LockID.None.ToString());
            PlayerPrefs.SetString(LockID.labour_room.ToString(), LockID.None.ToString());
            PlayerPrefs.SetString(LockID.operation_thaeter.ToString(), LockID.None.ToString());
            PlayerPrefs.SetString(LockID.spinal_injection.ToString(), LockID.None.ToString());
            PlayerPrefs.SetString(LockID.surgery.ToString(), LockID.None.ToString());
            PlayerPrefs.SetString(LockID.baby_cleaning.ToString(), LockID.None.ToString());

        }
        StartCoroutine(WaitAndLoad());
        // DeleteAll runs after the buildForVideo writes, so with both flags set those unlock
        // settings are erased again. The coroutine only reads the scene name later, so starting it
        // first is harmless.
        if(clearPref)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    IEnumerator WaitAndLoad()
    {
        yield return new WaitForSeconds(afterTime);
        SceneLoader.LoadScene(nameOfSceneToLoad);
    }
}
