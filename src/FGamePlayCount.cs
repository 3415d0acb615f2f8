/*
 * At start, loads the stored FHighScore into CCAppController.Fhighscore. If the key is missing, it
 * first writes 0 so later reads find it.
 */
using UnityEngine;

public class FGamePlayCount : MonoBehaviour {



    void Start() { 
         if (!PlayerPrefs.HasKey("FHighScore"))
            {
             PlayerPrefs.SetInt("FHighScore", 0); 
             CCAppController.Fhighscore = 0; 
         } 
         else
            { 
             CCAppController.Fhighscore = PlayerPrefs.GetInt("FHighScore"); 
         }
     }

	void Update () { 
	
	}
}
