/*
 * Picks which panel starts visible: scene selection after returning from gameplay, otherwise baby
 * selection.
 */
using UnityEngine;

public class CheckisFromGamePlay : MonoBehaviour {

	public GameObject BabySelection;
	public GameObject SceneSelection;

	void Start()
	{
		if (ProjectManager.isFromGamePlay) {
			SceneSelection.SetActive (true);
			BabySelection.SetActive (false);
			// Clearing the flag makes the next load show baby selection unless gameplay sets it
			// again.
			ProjectManager.isFromGamePlay = false;
		} 
		else {
			SceneSelection.SetActive (false);
			BabySelection.SetActive (true);
		}
	}
	void Update () {
	
	}
}
