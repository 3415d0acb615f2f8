/*
 * A two-phase peeling step. msg selects which phase this instance handles. For "tool", a collision
 * shows Skin_S_T and Indicator8 and hides the icon. A click then starts the first_layer and tool
 * animations, and packet_tool brings the icon back and enables Skin_S_T1's collider. For "tool1",
 * a collision shows Skin_S_T1, hides the icon and moves the indicator to Indicator9. A click then
 * animates first_layer_left, and packet_tool1 hides the tool and moves to the next step group.
 */
using UnityEngine;

public class Skin_Seprate_Script_f : MonoBehaviour {

    public GameObject Current_Packet;
    public GameObject Next_Packet;
    public GameObject Skin_S_T;
    public GameObject Skin_S_T1;
    public GameObject Skin_S_T_icon;
    public GameObject first_layer;
    public GameObject first_layer_left;
    public GameObject Indicator8;
    public GameObject Indicator9;
    public string msg;
    // Use this for initialization

	void Start () {
	}

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            // Nothing in this class turns Skin_S_T's collider back on, so this phase starts only
            // once through that collider.
            if (msg == "tool")
            {
                ProjectManager.PlaySound(SoundName.remove_layer);
                first_layer.GetComponent<Animator>().enabled = true;
                Skin_S_T.GetComponent<Animator>().enabled = true;
                Skin_S_T.GetComponent<BoxCollider2D>().enabled = false;
            }

            // Unlike the first phase, no collider is disabled here, so further clicks only
            // re-enable an animator that is already running.
            if (msg == "tool1")
            {
                ProjectManager.PlaySound(SoundName.remove_layer);
                first_layer_left.GetComponent<Animator>().enabled = true;
                Skin_S_T1.GetComponent<Animator>().enabled = true;
            }
        }
        
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (msg == "tool")
        {
            Skin_S_T.GetComponent<SpriteRenderer>().enabled = true;
            Indicator8.SetActive(true);
            ProjectManager.PlaySound(SoundName.dragdrop);
            // The icon's collider and sprite are turned off rather than the whole object, so
            // packet_tool can restore the icon for the second phase.
            Skin_S_T_icon.GetComponent<BoxCollider2D>().enabled = false;
            Skin_S_T_icon.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (msg == "tool1")
        {
            Skin_S_T1.GetComponent<SpriteRenderer>().enabled = true;
            ProjectManager.PlaySound(SoundName.dragdrop);
            // In the second phase the icon is deactivated entirely, because it is no longer
            // needed.
            Skin_S_T_icon.SetActive(false);
            if (Indicator8 != null)
            {
                Indicator8.SetActive(false);
            }
            Indicator9.SetActive(true);
        }
    }

    /// <summary>
    /// Hands over from the first phase to the second. It also hides Skin_S_T and Indicator8 and
    /// stops the peeling sound.
    /// </summary>
    public void packet_tool()
    {
        Skin_S_T_icon.GetComponent<BoxCollider2D>().enabled = true;
        Skin_S_T_icon.GetComponent<SpriteRenderer>().enabled = true;
        Skin_S_T1.GetComponent<BoxCollider2D>().enabled = true;
        Skin_S_T.GetComponent<SpriteRenderer>().enabled = false;
        Indicator8.SetActive(false);
        ProjectManager.StopSound(SoundName.remove_layer);
    }

    

    /// <summary>
    /// Ends the step. Skin_S_T1 loses its collider and sprite, so it cannot start again.
    /// </summary>
    public void packet_tool1()
    {
        Skin_S_T1.GetComponent<BoxCollider2D>().enabled = false;
        Skin_S_T1.GetComponent<SpriteRenderer>().enabled = false;
        Indicator9.SetActive(false);
        ProjectManager.StopSound(SoundName.remove_layer);
        Current_Packet.SetActive(false);
        Next_Packet.SetActive(true);
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0f));
    }
}
