/*
 * Each frame this checks for a click on the object's BoxCollider2D. A click plays a completion
 * particle and the button sound, shows the optional indication, switches to the next step group
 * and hides the optional skin layer.
 */
using UnityEngine;

public class NextPacket_Script_f : MonoBehaviour {

    public GameObject nextPacket;
    public GameObject currentPacket;
    public GameObject skinLayer;
    public GameObject Indication;

	// Use this for initialization
	void Start () {
	
	}  
	
	// Update is called once per frame
	void Update () {

        // If this object sits inside currentPacket, deactivating that group stops this Update, so
        // one click is handled only once.
        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
            ProjectManager.PlaySound(SoundName.buttonpress);
            if (Indication != null)
            {
                Indication.SetActive(true);
            }
            nextPacket.SetActive(true);
            currentPacket.SetActive(false);
            if (skinLayer != null)
            {
                skinLayer.SetActive(false);
            }
        }	
	}
}
