/*
 * On start, marks the game as over, raises Fhighscore to Fscore when the score is higher, and
 * saves it under FHighScore. A tap on its collider loads scene 2, unless the back screen is up or
 * chartBoostShow is set.
 */
using UnityEngine;

public class FRestart : MonoBehaviour {

	void Start () {
        CCAppController.gameOver = true;
        if (CCAppController.Fhighscore < CCAppController.Fscore)
        {
            CCAppController.Fhighscore = CCAppController.Fscore;
        }
        PlayerPrefs.SetInt("FHighScore", CCAppController.Fhighscore);
        PlayerPrefs.Save(); 
	}

	void Update () {
        if (!CCAppController.backScreen && !CCAppController.chartBoostShow && Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            if (CCAppController.volume)
            {

                // gameOver is cleared only when volume is on.
                CCAppController.gameOver = false;
            }
            Application.LoadLevel(2);
        }
	}
}
