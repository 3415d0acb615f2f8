/*
 * Writes prefValue to the PlayerPrefs key "sceneIndex" once, on Start.
 */
using UnityEngine;

public class TweenHelperValue : MonoBehaviour
{
		public int prefValue;

		void Start ()
		{
				PlayerPrefs.SetInt ("sceneIndex", prefValue);
		}
	
		void Update ()
		{

		}
}
