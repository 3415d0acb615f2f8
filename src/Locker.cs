/*
 * Gates the parent button behind a saved lock state. Start disables the button, then re-enables it
 * if the preference keyed by lockID holds None, and in that case destroys this lock object and its
 * icon. The public popup methods show or hide the unlock dialog and freeze the scroll view while
 * it is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class Locker : MonoBehaviour {

    public GameObject unlockPopUp;
    public GameObject scroller;
    public LockID lockID;
    public bool hasVideo;
    public GameObject videoIcon;
    public GameObject LockIcon;

	// Use this for initialization
	void Awake () {
		
	}

    private void Start()
    {
        // Lock must run before Check, so the button stays disabled unless the saved state says
        // None.
        Lock();
        Check();
    }


    void Check()
    {       
        if (PlayerPrefs.GetString(lockID.ToString()) == LockID.None.ToString())
        {
            Unlock();
        }
    }

    void Lock()
    {
        this.gameObject.transform.parent.GetComponent<Button>().enabled = false;
    }

    void Unlock()
    {
        this.gameObject.transform.parent.GetComponent<Button>().enabled = true;
        if(hasVideo)
        {
            videoIcon.SetActive(true);
        }
        // Once Unlock has run, this component is gone, so the popup methods can no longer be
        // called on it.
        Destroy(this.gameObject);
        Destroy(LockIcon);
    }

    public void UnlockDialogueBox()
    {
        unlockPopUp.SetActive(true);
        scroller.GetComponent<ScrollRect>().enabled = false;
    }

    public void CloseUnlockDialogueBox()
    {
        unlockPopUp.SetActive(false);
        scroller.GetComponent<ScrollRect>().enabled = true;
    }


}
