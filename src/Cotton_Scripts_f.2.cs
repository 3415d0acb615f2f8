/*
 * Reacts to any object colliding with this one by hiding the hint and cotton icon and starting the
 * sprites and animations of the cotton and the medicine. ForNextPacket is never called inside the
 * class. When it runs, it plays a completion particle, switches from the current step group to the
 * next one, shows the line object and stops the cotton sound.
 */
using UnityEngine;

public class Cotton_Scripts_f : MonoBehaviour {

    public GameObject nextPacket;
    public GameObject currentPacket;

    public GameObject cotton;
    public GameObject cotton_icon;
    public GameObject medicien;
    public GameObject line;

    public GameObject indication;
    

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Fires for any collider, with no check of what hit it, and repeats every step on each new
    /// contact.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        ProjectManager.PlaySound(SoundName.cotton);
        indication.SetActive(false);
        cotton.GetComponent<SpriteRenderer>().enabled = true;
        cotton.GetComponent<Animator>().enabled = true;
        medicien.GetComponent<SpriteRenderer>().enabled = true;
        medicien.GetComponent<Animator>().enabled = true;
        cotton_icon.SetActive(false);
    }

    void ForNextPacket()
    {
        // The particle appears at a fixed world point, not at the position of this object.
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0f));
        nextPacket.SetActive(true);
        currentPacket.SetActive(false);
        line.SetActive(true);
        ProjectManager.StopSound(SoundName.cotton);
    }
}
