/*
 * A stitching step spread over nine points. Each instance has a msg from "1" to "9". A collision
 * shows the stitches object and destroys the scene object named "stitches-layer" plus msg, adding
 * one to a static count that all points share. When that count reaches 9, the stitches icon is
 * hidden, the step moves to the next group and the count resets. A click on any point's
 * BoxCollider2D also shows the stitches object.
 */
using UnityEngine;

public class Stitches_Script_f : MonoBehaviour {

    public GameObject Current_Packet;
    public GameObject Next_Packet;
    public GameObject Stithches_icon;
    public GameObject Stithches;
    public string msg;
    /// <summary>
    /// The count is a float, but it only ever rises by 1 from 0, so the exact test against 9 holds.
    /// </summary>
    static float count = 0;
    // Use this for initialization
    void Start () {
        // A new visit to the step starts from 0, as the count outlives the scene.
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {

        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            Stithches.SetActive(true);
        }
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        // Each msg "1" to "9" removes the scene object with the matching name; a point whose
        // layer is already gone counts no more.
        Stithches.SetActive(true);
        // GameObject.Find returns only active objects, so an inactive layer also ends the handling
        // here. Destroy takes effect at the end of the frame, so a second hit in the same frame
        // still finds the layer.
        if (GameObject.Find("stitches-layer" + msg) == null)
            return;

        // For example, with msg "3" this destroys stitches-layer3 and raises the count from, say,
        // 2 to 3. A msg outside "1" to "9" changes nothing.
        if (msg == "1")
        {
            Destroy(GameObject.Find("stitches-layer1"));
            ProjectManager.PlaySound(SoundName.stich);
            count++;
        }

        if (msg == "2")
        {
            Destroy(GameObject.Find("stitches-layer2"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "3")
        {
            Destroy(GameObject.Find("stitches-layer3"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "4")
        {
            Destroy(GameObject.Find("stitches-layer4"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "5")
        {
            Destroy(GameObject.Find("stitches-layer5"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "6")
        {
            Destroy(GameObject.Find("stitches-layer6"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "7")
        {
            Destroy(GameObject.Find("stitches-layer7"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "8")
        {
            Destroy(GameObject.Find("stitches-layer8"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        if (msg == "9")
        {
            Destroy(GameObject.Find("stitches-layer9"));
            count++;
            ProjectManager.PlaySound(SoundName.stich);
        }

        // In play, this is reached only after nine different layers have been removed. The reset
        // lets a fresh run of the step count from zero.
        if (count == 9)
        {
            ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f,0));
            Stithches_icon.SetActive(false);
            Next_Packet.SetActive(true);
            Current_Packet.SetActive(false);
            count = 0;
        }
    }
}
