/*
 * At start, loads the stored CHighScore into CCAppController.Chighscore. If the key is missing, it
 * first writes 0 so later reads find it.
 */
using UnityEngine;

public class CGamePlayCount : MonoBehaviour {



    void Start() { 
         if (!PlayerPrefs.HasKey("CHighScore"))
            {
             PlayerPrefs.SetInt("CHighScore", 0); 
             CCAppController.Chighscore = 0; 
         } 
         else
            { 
             CCAppController.Chighscore = PlayerPrefs.GetInt("CHighScore"); 
         }
     }

	void Update () { 
	
	}
}
