/*
 * When a touch begins inside this object's BoxCollider2D, it plays the button sound and sends the
 * configured method name to the target.
 */
using UnityEngine;

public class ButtonClicked : MonoBehaviour {

	public GameObject TragetObject;
	public string SendMessageToTraget;
	// Update is called once per frame
	void Update () {
	
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Began)
		{
			if(Utility.isClicked_2D(GetComponent<BoxCollider2D>()))
			{
				ProjectManager.PlaySound(SoundName.buttonpress , false , 0);
				if (TragetObject != null) {
					// SendMessage also reaches private handlers, such as those on the other
					// components here.
					TragetObject.SendMessage (SendMessageToTraget);
				}
			}
		}
	}
}
