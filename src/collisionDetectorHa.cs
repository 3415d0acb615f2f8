/*
 * Reveals the listed objects when anything enters this trigger, playing a drop sound and
 * deactivating this object so it stops firing until reactivated.
 */
using UnityEngine;

public class collisionDetectorHa : MonoBehaviour
{
    public GameObject[] ObjectToBeActivate;
	
	void OnTriggerEnter2D(Collider2D other)
    {
        ProjectManager.PlaySound(SoundName.dragdrop, false, 0);
        this.gameObject.SetActive(false);
        if (ObjectToBeActivate != null)
        {
            for (int i = 0; i < ObjectToBeActivate.Length; i++)
            {
                ObjectToBeActivate[i].SetActive(true);
            }
        }
    }
}
