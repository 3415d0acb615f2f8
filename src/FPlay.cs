/*
 * A tap on its collider hides the parent object, unless the back screen is up. When volume is on,
 * it first activates every object in plays.
 */
using UnityEngine;

public class FPlay : MonoBehaviour
{
    public GameObject[] plays;
    void Start()
    {

    }

    void Update()
    {
        if (!CCAppController.backScreen && Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            if (CCAppController.volume)
            {
                for (int i = 0; i < plays.Length; i++)
                {
                    plays[i].SetActive(true);
                }
            }
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
}
