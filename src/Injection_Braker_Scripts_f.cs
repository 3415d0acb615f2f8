/*
 * A two-stage breaking step. Any collision hides the breaker hint and icon and starts the breaker
 * tool's sprite and animation. After_Animation is public and is never called inside the class. It
 * reveals and animates the broken top part, shows the broken injection and hides the injection
 * icon. It then switches to the next step group and plays the break sound and a completion
 * particle.
 */
using UnityEngine;

public class Injection_Braker_Scripts_f : MonoBehaviour {

    public GameObject Braker_Tool;
    public GameObject Braker_Icon;
    public GameObject Brake_topPart;
    public GameObject injection_Icon;
    public GameObject Brake_Injection;
    public GameObject Braker_Tool_Hint;
    public GameObject NextPacket;
    public GameObject CurrentPacket;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);

        Braker_Tool_Hint.SetActive(false);
        Braker_Icon.SetActive(false);
        Braker_Tool.GetComponent<SpriteRenderer>().enabled = true;
        Braker_Tool.GetComponent<Animator>().enabled = true;
    }

    public void After_Animation()
    {
        Brake_topPart.GetComponent<SpriteRenderer>().enabled = true;
        Brake_topPart.GetComponent<Animator>().enabled = true;
        Brake_Injection.SetActive(true);
        injection_Icon.SetActive(false);
        NextPacket.SetActive(true);
        CurrentPacket.SetActive(false);
        ProjectManager.PlaySound(SoundName.injection_break);
        // This particle appears at x = 2.5, on the opposite side from the -2.5 used by the sibling
        // steps.
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(2.5f, 0));
    }
}
