/*
 * Counts on a text label from start up to limit-1, one number every 0.1 s. It then hides TextOn
 * and shows it again after 0.5 s. One second later, it either ends the scene when msg is "sugar"
 * or calls the next object and hides TextOn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class TextController_Telrara : MonoBehaviour {

	public int limit;
	public int start;
	public string msg;
	public GameObject TextOn;
	public Text text;
	void Start()
	{
		TextOn.SetActive (true);
		CallToShowText ();
	}
	public void CallToShowText()
	{
		StartCoroutine ("WaitForText");
	}
	IEnumerator WaitForText()
	{
		// Example: start 3 and limit 5 show 3, then 4. If start is already at or above limit,
		// nothing is shown and the end sequence never fires.
		while (start < limit) {
			text.text = start.ToString ();
			start++;
			yield return new WaitForSeconds (0.1f);
			if (start == limit) {
				TextOn.SetActive (false);
				Invoke ("LastTextOnOff" , 0.5f);
			}
		}
	}
	void LastTextOnOff()
	{
		TextOn.SetActive (true);
			Invoke ("CallNextObject",1);
	}
	void CallNextObject()
	{
		if (msg == "sugar") {
			// The "sugar" path needs both PlaySoundofObject and SceneEnded_Telrara on this object.
			GetComponent<PlaySoundofObject>().StopSound();
			GetComponent<SceneEnded_Telrara> ().SceneEnd ();
		} else {
						GetComponent<NexTObjectToActivate> ().NextObjectActivateCall ();
						TextOn.SetActive (false);
				}
	}
}
