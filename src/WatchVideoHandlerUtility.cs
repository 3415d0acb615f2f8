/*
 * Locks a draggable or tk2d-driven object behind a rewarded video, keyed in PlayerPrefs by this
 * GameObject's name, where 1 means watched. When ads are on and the video is unwatched, Awake
 * disables the drag components and the hand indicator and records the name as ObjectToFind;
 * otherwise it unlocks immediately. WatchVideoCaller asks an active WatchVideoHandler to show the
 * ad, and VideoWatched saves 1 and unlocks.
 */
using UnityEngine;

public class WatchVideoHandlerUtility : MonoBehaviour
{
    public GameObject handIndicator;
    /// <summary>
    /// This object is destroyed on unlock instead of this component's own object, so the unlocked
    /// item stays in the scene.
    /// </summary>
    public GameObject videoButton;

    // Use this for initialization
    void Awake()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (!(hasVideoWatched()))
            {
                Debug.Log("WatchVideoHandlerUtility Inside !hasVideoWatched() ");
                // Each drag component is optional, and only those present are disabled.
                if (this.gameObject.GetComponent<Drag_Telrara>() != null)
                    this.gameObject.GetComponent<Drag_Telrara>().enabled = false;
                if (this.gameObject.GetComponent<DragHh>() != null)
                    this.gameObject.GetComponent<DragHh>().enabled = false;
                if (this.gameObject.GetComponent<Drag_object>() != null)
                    this.gameObject.GetComponent<Drag_object>().enabled = false;
                if (handIndicator != null)
                    handIndicator.GetComponent<Renderer>().enabled = false;
                // Since each locked object overwrites this value, Awake order across objects
                // decides which name remains stored.
                PlayerPrefs.SetString("ObjectToFind", this.gameObject.name);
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
        {
            return true;
        }
        return false;
    }

    public void WatchVideoCaller()
    {
        // Does nothing when no active WatchVideoHandler exists, which leaves the object locked.
        if (GameObject.Find("WatchVideoHandler") != null && GameObject.Find("WatchVideoHandler").activeInHierarchy)
        {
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
        Debug.Log("WatchVideoHandlerUtility Inside DestroyVideoButton() ");
        // The parent must carry iTweenScaleHelper whenever a tk2dButton is present, or the next
        // line throws.
        if (GetComponent<tk2dButton>() != null)
        {
            GetComponent<tk2dButton>().enabled = true;
            transform.parent.GetComponent<iTweenScaleHelper>().enabled = true;
        }
        if (handIndicator != null)
            handIndicator.GetComponent<Renderer>().enabled = true;
        // BoxCollider2D and tk2dButton are forced to enabled here, although Awake never disables
        // them.
        if (GetComponent<BoxCollider2D>() != null)
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        if (this.gameObject.GetComponent<Drag_Telrara>() != null)
            this.gameObject.GetComponent<Drag_Telrara>().enabled = true;
        if (this.gameObject.GetComponent<Drag_object>() != null)
            this.gameObject.GetComponent<Drag_object>().enabled = true;
        if (this.gameObject.GetComponent<DragHh>() != null)
            this.gameObject.GetComponent<DragHh>().enabled = true;
        Destroy(videoButton);
    }
}
