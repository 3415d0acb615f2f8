/*
 * Advances to the next step. It plays the completion particle at (-3,0) and the sprinkle sound,
 * and stops this object's PlaySoundofObject if one is present. It then hides the current object
 * and shows the next object, indicator and collider. It can also call itself 1.5 s after Start.
 */
using UnityEngine;

public class NexTObjectToActivate : MonoBehaviour {

	public GameObject NextObject;
	public GameObject NextIndicator;
	public GameObject NextCollider;
	public GameObject CurrentObjectOff; 
	public bool nextobjectcallonstart;
	void Start()
	{
		if(nextobjectcallonstart)
		{
			Invoke("NextObjectActivateCall" , 1.5f);
		}
	}
	public void NextObjectActivateCall()
	{
		ProjectManager.play_at_pos(Particle_name.Task_Complition , new Vector2(-3,0));
		if(GetComponent<PlaySoundofObject>()!=null)
		{
			GetComponent<PlaySoundofObject>().StopSound();
		}
		ProjectManager.PlaySound (SoundName.sprinkle, false , 0);
		// Each reference is optional, and any null one is skipped.
		if (CurrentObjectOff != null) 
		{
			CurrentObjectOff.SetActive (false);
		}
		if (NextObject != null) {
			NextObject.SetActive (true);
		}
		if (NextIndicator != null) {
			NextIndicator.SetActive (true);
		}
		if (NextCollider != null) {
			NextCollider.SetActive (true);
		}
	}
}
