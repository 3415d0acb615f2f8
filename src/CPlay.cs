/*
 * A tap on its collider, on the layers in lay, hides the parent object. When volume is on, it
 * first activates every object in arr.
 */
using UnityEngine;

public class CPlay : MonoBehaviour
{
    public GameObject[] arr;


    void Start()
    {

    }

    public LayerMask lay;
    void Update()
    {
        if (!CCAppController.backScreen && Utility.isClicked_2Dlayer(GetComponent<Collider2D>(), lay))
        {
            if (CCAppController.volume)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i].SetActive(true);
                }
            }
            gameObject.transform.parent.gameObject.SetActive(false);
        }

    }
}
