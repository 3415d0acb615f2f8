/*
 * Sets the main camera to a 9:16 portrait aspect once at start.
 */
using UnityEngine;

public class MultiResolution_Telrara : MonoBehaviour {

	private const float DESIRED_RATIO = 9f / 16f;
	void Start () {
		Camera.main.aspect = DESIRED_RATIO;
	}
	void Update () {
	}
}
