using UnityEngine;

public class Sucking_script_f : MonoBehaviour {

    public GameObject Suck_tool;
    public GameObject Suck_toolIcon;
    public GameObject blood1;
    public GameObject blood2;
    public GameObject blood3;
    public GameObject blood4;
    public string msg;
    public GameObject secondLayer;
    public GameObject cut1;
    public GameObject nextPacket;
    public GameObject CurrentPacket;
    /// <summary>
    /// Shared by every blood spot's instance, as the stitches count is, so one hit on each of the
    /// four spots ends the step.
    /// </summary>
    static int count = 0;
	// Use this for initialization
	void Start () {
        // A new visit to the step starts from 0, as the count outlives the scene.
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {

        // A click swaps the icon for the usable suction tool.
        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
        {
            Suck_toolIcon.SetActive(false);
            Suck_tool.SetActive(true);
        }
        
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        ProjectManager.PlaySound(SoundName.blood_sucking);
        // msg names which blood spot this instance handles, each with its own animator trigger.
        if (msg == "blood1")
        {
            count++;
            blood1.GetComponent<Animator>().SetTrigger("moveNext");
        }

        if (msg == "blood2")
        {
            count++;
            blood2.GetComponent<Animator>().SetTrigger("moveNext1");
        } 

        if (msg == "blood3")
        {
            count++;
            blood3.GetComponent<Animator>().SetTrigger("moveNext2");
        }

        if (msg == "blood4")
        {
            count++;
            blood4.GetComponent<Animator>().SetTrigger("moveNext3");
        }

        // Four hits wait 1.5 s for the last blood animation before moving on; count resets to 0.
        if (count == 4)
        {
            Invoke("AfterBloodAnim", 1.5f);
            count = 0;
        }
    }

    /// <summary>
    /// Hides the cut and second layer after the blood is cleared; packets are optional.
    /// </summary>
    public void AfterBloodAnim()
    {
        if (nextPacket != null)
        {
            nextPacket.SetActive(true);
        }
        if (CurrentPacket != null)
        {
            CurrentPacket.SetActive(false);
        }     
        secondLayer.SetActive(false);
        cut1.SetActive(false);
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
    }
}
