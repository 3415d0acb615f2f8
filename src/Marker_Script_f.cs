/*
 * Drives a marker step. A collision swaps the marker icon for the marker sprite and hides the
 * indicator. While dragging, the object slides right along its own row, and the marker sound plays
 * each frame until release. Reaching x = 2.84 hides the marker, switches to the next step group
 * and plays a completion particle.
 */
using UnityEngine;

public class Marker_Script_f : MonoBehaviour {

    /// <summary>
    /// moveAway has no default, so it is 0 unless set in the Inspector.
    /// </summary>
    public float moveAway;
    public GameObject Marker_icon;
    public GameObject Marker;
    public GameObject Current_Packet;
    public GameObject Next_Packet;
    Vector2 offset; //to handle the clicked offset
    public GameObject indication;

    private float distance = 10;

    Vector3 initialPos = new Vector3(0f, 0f, 0f);

    // Use this for initialization
    void Start()
    {
        initialPos = this.gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 mPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        ProjectManager.PlaySound(SoundName.marker);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mPos);
        // The lower bound is the current x, so the marker only moves right. At x = 1.0, a target
        // of 0.5 leaves it at 1.0, and a target of 3.2 is clamped to 2.84.
        transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.84f), transform.position.y);
        // The exact comparison succeeds because Clamp returns 2.84 itself when the target goes
        // past it. The completion steps repeat on each later drag frame there.
        if (transform.position.x == 2.84f)
        {
            Marker.GetComponent<SpriteRenderer>().enabled = false;
            Current_Packet.SetActive(false);
            Next_Packet.SetActive(true);
            ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0f));
        }
    }

    void OnMouseDown() //whenever clicked
    {
        offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                             this.gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
    }

    void OnMouseUp()
    {
        ProjectManager.StopSound(SoundName.marker);
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        Marker_icon.GetComponent<SpriteRenderer>().enabled = false;
        Marker.GetComponent<SpriteRenderer>().enabled = true;
        // indication is not null-checked here and must be assigned.
        indication.SetActive(false);
    }
}
