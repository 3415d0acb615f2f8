/*
 * A click on its collider clears the back-screen flag, restores time scale when volume is on, and
 * loads scene 2.
 */
using UnityEngine;

public class BackOrNot : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            CCAppController.backScreen = false;
            if (CCAppController.volume)
            {
                Time.timeScale = 1.0f;
            }
            Application.LoadLevel(2);
        }
	}
}
