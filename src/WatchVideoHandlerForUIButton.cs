/*
 * Locks a parent UI Button behind a rewarded video until the video has been watched, remembering
 * this per object in PlayerPrefs under the GameObject's name. When ads are on and the video is
 * unwatched, Awake disables the button and records the name as ObjectToFind; otherwise it unlocks
 * at once. VideoWatched saves 1 and unlocks by re-enabling the button and destroying this object.
 */
using UnityEngine;

public class WatchVideoHandlerForUIButton : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (!(hasVideoWatched()))
            {
                PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
                transform.parent.GetComponent<UnityEngine.UI.Button>().enabled = false;
            }
            else
            {
                DestroyVideoButton();
            }
        }
        else
        {
            DestroyVideoButton();
        }
    }

    void ResetPlayerPrefs()
    {
        // Setting 0 makes hasVideoWatched false, so the button locks again on the next Awake.
        PlayerPrefs.SetInt(this.gameObject.name, 0);
    }

    public bool hasVideoWatched()
    {
        Debug.Log("hasVideoWatched : " + PlayerPrefs.GetInt(this.gameObject.name));
        if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so an inactive WatchVideoHandler is skipped.
    /// </summary>
    public void WatchVideoCaller()
    {
        if (GameObject.Find("WatchVideoHandler") != null && GameObject.Find("WatchVideoHandler").activeInHierarchy)
        {
            // Overwrites any name stored by another locked button's Awake.
            PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
            GameObject.Find("WatchVideoHandler").GetComponent<WatchVieo>().SendMessage("ShowRewardedAd");
        }
    }

    public void VideoWatched()
    {
        PlayerPrefs.SetInt(this.gameObject.name, 1);
        DestroyVideoButton();
    }

    void DestroyVideoButton()
    {
        transform.parent.GetComponent<UnityEngine.UI.Button>().enabled = true;
        Destroy(this.gameObject);
    }
}
