/*
 * Caches the current Android activity in static fields when this component wakes, for other code
 * to use.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

     public static AndroidJavaClass GAClass;
    public static AndroidJavaObject GAActivity;
   
	void Awake()
	{
		GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
