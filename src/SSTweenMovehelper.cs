/*
 * Plays the attached iTweenMoveHelper tween on start. The "sceneIndex" value saved in PlayerPrefs
 * chooses its end point.
 */
using UnityEngine;

public class SSTweenMovehelper : MonoBehaviour
{
	private int selectionIndex;
	public float[] endpoints;

	public static bool comingFromMainMenu = false;

	void Awake()
	{
	}

	void Start ()
	{

		// A missing key yields 0.
		selectionIndex = PlayerPrefs.GetInt("sceneIndex", 0);

		if (selectionIndex == 0)
		{
			// Index 0 keeps the helper's existing EndPoint.
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		} 
		else if (selectionIndex == 1)
		{
			// Indexes 1 to 6 set EndPoint to (endpoints[index], 0, 0). For example, index 3 moves
			// to x = endpoints[3]. Index 6 needs at least seven entries. Any other value plays no
			// tween.
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[1], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		}
		else if (selectionIndex == 2)
		{
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[2], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		}
		else if (selectionIndex == 3)
		{
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[3], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		}
		else if (selectionIndex == 4)
		{
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[4], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		}
		else if (selectionIndex == 5)
		{
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[5], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
		}
		else if (selectionIndex == 6)
		{
			GetComponent<iTweenMoveHelper> ().EndPoint = new Vector3(endpoints[6], 0, 0);
			GetComponent<iTweenMoveHelper> ().PlayTween ();
			// Only index 6 resets the saved index to 0, so the next Start uses the default end
			// point.
			PlayerPrefs.SetInt("sceneIndex", 0);
		}
	}
}
