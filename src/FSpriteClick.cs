/*
 * Handles a tap on a grid character. It plays the sound when volume is on, counts one game, shows
 * its first child, and after half a second asks the spawner object to rebuild the grid. Only an
 * isOdd character adds a point.
 */
using UnityEngine;

public class FSpriteClick : MonoBehaviour
{
    /// <summary>
    /// Shared by every character, so the first tap locks out the rest of the grid until CallDestroy
    /// clears it. FSpawner's Awake also resets it.
    /// </summary>
    public static bool isClicked = false;

    public bool isOdd;
    void Start()
    {
        
    }

    void Update()
    {
        if (!CCAppController.backScreen && Utility.isClicked_2D(GetComponent<Collider2D>()) && isClicked == false)
        {

            if (CCAppController.volume)
            {

                GetComponent<AudioSource>().Play();
            }
            CCAppController.FnoOfGames++;
            isClicked = true;

            if(isOdd)
            {
                CCAppController.Fscore += 1;
                gameObject.transform.GetChild(0).gameObject.SetActive(true);
                Invoke("CallDestroy", 0.5f);
            }
            else
            {
                gameObject.transform.GetChild(0).gameObject.SetActive(true);
                Invoke("CallDestroy", 0.5f);
            }
        }
    }
    /// <summary>
    /// Releases the tap lock before the rebuild, so the new characters can be tapped.
    /// </summary>
    void CallDestroy()
    {
        isClicked = false;
        GameObject.Find("spawner").GetComponent<FSpawner>().DestroyGameObjects();
    }
}
