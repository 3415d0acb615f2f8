/*
 * Saves msg under the "baby" PlayerPrefs key, then shows the selection scene and hides the baby
 * object.
 */
using UnityEngine;

public class BabySelection : MonoBehaviour {

	public string msg;
	public GameObject SelectionScene;
	public GameObject BabyObject;
	private void BabySelected()
	{
		PlayerPrefs.SetString ("baby",msg);
		SelectionScene.SetActive (true);
		BabyObject.SetActive (false);
	}
}
