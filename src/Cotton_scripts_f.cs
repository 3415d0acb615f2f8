/*
 * A collision with any object hides the cotton icon and hint, shows the medicine object and starts
 * the cotton tool's sprite and animation. AfterAnimation is public and is never called inside the
 * class. It stops the cotton sound and moves from the current step group to the next one.
 */
using UnityEngine;

public class Cotton_scripts_f : MonoBehaviour {

    public GameObject Cotton_tool;
    public GameObject Cotton_Icon;
    public GameObject Cotton_medicine;
    public GameObject Cotton_Hint;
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
        ProjectManager.PlaySound(SoundName.cotton);
        Cotton_Icon.SetActive(false);
        Cotton_tool.GetComponent<SpriteRenderer>().enabled = true;
        Cotton_tool.GetComponent<Animator>().enabled = true;
        Cotton_medicine.SetActive(true);
        Cotton_Hint.SetActive(false);
    }

    public void AfterAnimation()
    {
        ProjectManager.StopSound(SoundName.cotton);
        NextPacket.SetActive(true);
        CurrentPacket.SetActive(false);
    }
}
