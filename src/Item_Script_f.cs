/*
 * A reusable drop target for a tool. A collision optionally shows Layer, starts the item's sprite
 * and animation, and hides its icon and hint. After_Anim optionally swaps the current step group
 * for the next one. It also stops both the spray and the bandage sounds, whichever tool this is,
 * and plays a completion particle.
 */
using UnityEngine;

public class Item_Script_f : MonoBehaviour {

    public GameObject Item;
    public GameObject Item_Icon;
    public GameObject Layer;
    public GameObject Hint_Item;
    public GameObject nextPacket;
    public GameObject currentPacket;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        // Layer is optional. Item, Item_Icon and Hint_Item are used without a check and must be
        // assigned.
        if (Layer != null)
        {
            Layer.SetActive(true);
        }
        ProjectManager.PlaySound(SoundName.dragdrop);
        Item.GetComponent<SpriteRenderer>().enabled = true;
        Item.GetComponent<Animator>().enabled = true;
        Item_Icon.SetActive(false);
        Hint_Item.SetActive(false);
    }

    public void After_Anim()
    {
        // If nextPacket or currentPacket is left empty, that group is left as it is, so the same
        // component can end a step or run within one.
        if (nextPacket != null)
        {
            nextPacket.SetActive(true);
        }
        if (currentPacket != null)
        {
            currentPacket.SetActive(false);
        }
        ProjectManager.StopSound(SoundName.spray);
        ProjectManager.StopSound(SoundName.bandage);
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0f));
    }

}
