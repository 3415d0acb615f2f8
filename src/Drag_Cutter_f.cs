/*
 * Drives a cutting step in three stages. A collision swaps the cutter icon for the cutter sprite
 * and moves the indicator from indication1 to indication. OnMouseDown then stores the grab offset
 * and shows the first layer. While dragging, the object slides left along its own row, and the cut
 * sound plays each frame. Reaching x = -2.82 hides the cutter and the marker line, switches to the
 * next step group and plays a completion particle.
 */
using UnityEngine;

public class Drag_Cutter_f : MonoBehaviour {

    public GameObject Cutter_icon;
    public GameObject Cutter;
    public GameObject indication;
    public GameObject indication1; 
    public GameObject Current_Packet;
    public GameObject Next_Packet;
    public GameObject Marker_line_Packet;
    public GameObject first_layer_Packet;
    public GameObject blood_layer_Packet;

    /// <summary>
    /// Only the x part of this offset is used while dragging, because y stays where it is.
    /// </summary>
    Vector2 offset; //to handle the clicked offset
    public float moveAway = 1.5f;
    private float distance = 10;

    Vector3 initialPos = new Vector3(0f, 0f, 0f);

    // Use this for initialization
    void Start()
    {
        initialPos = this.gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        // The z value of 10 is the depth passed to ScreenToWorldPoint. Only the x of the result is
        // used.
        Vector3 mPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,distance);
        ProjectManager.PlaySound(SoundName.skin_cut);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mPos);
        // The upper bound is the current x, so the object can move left but never back right. At x
        // = -1.0, a target of -0.5 leaves it at -1.0, and a target of -3.5 is clamped to -2.82.
        transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -2.82f, transform.position.x), transform.position.y);
        // Exact float equality holds because Clamp returns the bound itself when the target passes
        // it. The block then runs again on every later drag frame at that spot.
        if (transform.position.x == -2.82f)
        {
            Cutter.GetComponent<SpriteRenderer>().enabled = false;
            Marker_line_Packet.SetActive(false);
            Current_Packet.SetActive(false);
            Next_Packet.SetActive(true);
            ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0f));
        }
    }

    void OnMouseDown() //whenever clicked
    {
        offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                             this.gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
        first_layer_Packet.SetActive(true);
    }

    void OnMouseUp()
    {
        ProjectManager.StopSound(SoundName.skin_cut);
    }


    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        Cutter_icon.GetComponent<SpriteRenderer>().enabled = false;
        Cutter.GetComponent<SpriteRenderer>().enabled = true;
        // indication uses Unity's object truth test, and indication1 is compared with null. The
        // indicators swap only when both are set.
        if (indication && indication1 != null)
        {
            indication1.SetActive(false);
            indication.SetActive(true);
        }
    }
}
