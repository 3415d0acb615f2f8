/*
 * Handles the blood-pressure step. Each click plays a sound and an "Ouch" lip change, flashes
 * frame1 for 0.2 s and runs the needle animator for 0.2 s. After the fourth click, the cuff
 * collider is disabled and the next object is called. Separately, a handler shows a blood sample
 * for five seconds, then advances and hides this object.
 */
using UnityEngine;

public class ClickEvents_Telrara : MonoBehaviour {

	public  GameObject niddle;
	public  GameObject Bpframe1;
	public  GameObject Bpframe2;
	/// <summary>
	/// Because the counter is static, all instances share one click count.
	/// </summary>
	static int counter = 0;
	private void BpClicked()
	{
		counter++;
		ProjectManager.PlaySound (SoundName.B_P , false , 0);
		ProjectManager.LipsChanges (LipAnim.Ouch , 0.5f);
		Bpframe1.SetActive (true);
		Bpframe2.SetActive (false);
		BpNiddleAnimationOn ();
		Invoke ("BpFrameOnOff", 0.2f);
	}
	void BpNiddleAnimationOn()
	{
		niddle.GetComponent<Animator> ().enabled = true;
		Invoke ("BpNiddleAnimationOff" , 0.2f);
	}
	void BpNiddleAnimationOff()
	{
		niddle.GetComponent<Animator> ().enabled = false;
		// This check runs 0.2 s after the click. Resetting the counter to 0 lets the step run
		// again.
		if (counter == 4) {
			counter = 0;
			Bpframe2.GetComponent<BoxCollider2D>().enabled = false;
			Invoke ("CallNextItem", 0.5f);

		}
	}
	void BpFrameOnOff()
	{
		Bpframe1.SetActive (false);
		Bpframe2.SetActive(true);
	}
	void CallNextItem()
	{
		GetComponent<NexTObjectToActivate> ().NextObjectActivateCall ();
	}
	public GameObject bloodsample;
	private void BloodSampleOn()
	{
		bloodsample.SetActive (true);
		Invoke ("BloodSampleOff", 5f);
	}
	void BloodSampleOff()
	{
		GetComponent<NexTObjectToActivate> ().NextObjectActivateCall ();
		gameObject.SetActive (false);
	}
}
