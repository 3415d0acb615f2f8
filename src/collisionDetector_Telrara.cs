/*
 * On a 2D trigger entry, plays the drag-drop sound and changes the lips for waitTime. It then
 * hides both the entering object and this detector. When they are assigned, it also shows
 * ObjectToBeActivate and hides SugarIndiactor's sprite.
 */
using UnityEngine;
public class collisionDetector_Telrara : MonoBehaviour {
    public float waitTime;
    public GameObject ObjectToBeActivate, SugarIndiactor;
    public string msg;
    void OnTriggerEnter2D(Collider2D other)
    {
        ProjectManager.PlaySound(SoundName.dragdrop, false, 0);
        // "ouch" gives Ouch, "MouthOpen" gives MouthOpen, and any other msg gives Smile.
        if (msg == "ouch")
        {
            ProjectManager.LipsChanges(LipAnim.Ouch, waitTime);
        }            
        else if (msg == "MouthOpen")
        {
            ProjectManager.LipsChanges(LipAnim.MouthOpen, waitTime);
        }
        else
        {
            ProjectManager.LipsChanges(LipAnim.Smile, waitTime);
        }
        other.gameObject.SetActive(false);
        // This stops later trigger events, but the rest of this call still runs.
        this.gameObject.SetActive(false);
        if (ObjectToBeActivate != null)
        {
            ObjectToBeActivate.SetActive(true);
        }
        if (SugarIndiactor != null) { SugarIndiactor.GetComponent<SpriteRenderer>().enabled = false; }
    }
}
