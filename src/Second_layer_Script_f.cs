/*
 * A click on this object's BoxCollider2D replaces Layer1 with Layer2 and optionally shows Layer3.
 * It also switches the optional next and current step groups and plays a completion particle and
 * the puch sound.
 */
using UnityEngine;

public class Second_layer_Script_f : MonoBehaviour {

    public GameObject Layer1; 
    public GameObject Layer2;
    public GameObject Layer3;
    public GameObject nextPacket;
    public GameObject currentPacket;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
            // Layer1 and Layer2 must be assigned. Layer3, nextPacket and currentPacket may be left
            // empty.
            Layer1.SetActive(false);
            Layer2.SetActive(true);
            if (Layer3 != null)
            {
                Layer3.SetActive(true);
            }
            if (nextPacket != null)
            {
                nextPacket.SetActive(true);
            }
            if (currentPacket != null)
            {
                currentPacket.SetActive(false);
            }
            ProjectManager.PlaySound(SoundName.puch);
        }
	}
}
