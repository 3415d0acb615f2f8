/*
 * Turns a tk2dButton into a rewarded-video gate until its video has been watched. Awake saves the
 * button's original target and message and redirects presses to WatchVideoCaller. The
 * "WatchVideoHandler" object then shows a rewarded ad. VideoWatched stores 1 under this object's
 * name, which marks the video as watched. It then restores the original action, or swaps in a 2D
 * collider, and removes the "video" children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WatchVideoHandler : MonoBehaviour
{

    GameObject currTargetObject;
    string currMessageName;

    void Awake ()
    {
        // Any nonzero RemoveAds skips the gate, so the button keeps its original action and only
        // the video children are removed.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (hasVideoWatched() == false)
            {
                // ObjectToFind records which button asked for the ad, keyed by this object's name.
                PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
                this.currTargetObject = this.gameObject.GetComponent<tk2dButton>().targetObject;
                this.currMessageName = this.gameObject.GetComponent<tk2dButton>().messageName;

                this.gameObject.GetComponent<tk2dButton>().targetObject = this.gameObject;
                this.gameObject.GetComponent<tk2dButton>().messageName = "WatchVideoCaller";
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
        PlayerPrefs.SetInt(this.gameObject.name, 0);
    }
    public bool hasVideoWatched()
    {
        Debug.Log("hasVideoWatched : " + PlayerPrefs.GetInt(this.gameObject.name));
        if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
            return true;
        else
            return false;
    }
    public void WatchVideoCaller()
    {
        if (GameObject.Find("WatchVideoHandler") != null && GameObject.Find("WatchVideoHandler").activeInHierarchy)
        {
            PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
            GameObject.Find("WatchVideoHandler").GetComponent<WatchVieo>().SendMessage("ShowRewardedAd");
        }
    }
    public void VideoWatched()
    {
        PlayerPrefs.SetInt(this.gameObject.name, 1);
        // A message naming EnableDragableCollider gets a collider in place of the restored button,
        // so the object can be dragged.
        if (currMessageName.Contains("EnableDragableCollider") == false)
        {
            this.gameObject.GetComponent<tk2dButton>().targetObject = this.currTargetObject;
            this.gameObject.GetComponent<tk2dButton>().messageName = this.currMessageName;
        }
        else
        {
            StartCoroutine(EnableDragableCollider());
        }

        DestroyVideoButton();

    }


    void DestroyVideoButton()
    {
        // Destroy takes effect after the frame, so childCount and the indexes stay stable while
        // this loop runs.
        for (int i = 0; i < this.gameObject.transform.childCount; i++)
            if (this.gameObject.transform.GetChild(i).transform.name.Contains("video"))
                Destroy(this.gameObject.transform.GetChild(i).transform.gameObject);
    }


    IEnumerator EnableDragableCollider()
    {
        Destroy(this.gameObject.GetComponent<tk2dButton>());
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        // One second passes between removing the old collider and adding the BoxCollider2D.
        yield return new WaitForSeconds(1f);
        this.gameObject.AddComponent<BoxCollider2D>();
        this.gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.81f, 0.83f);
    }
}
