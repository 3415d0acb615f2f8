/*
 * Keeps the assigned screen object hidden by deactivating it every frame.
 */
using UnityEngine;

public class ScreenOffOfMainMenu : MonoBehaviour {

	public GameObject Screen;
	void Start()
	{
		Screen.SetActive (false);
	}
	void Update () {
	
		Screen.SetActive (false);

	}
}
