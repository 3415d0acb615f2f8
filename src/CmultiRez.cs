/*
 * At start, sets the main camera to a 9:16 aspect. It triggers the Jerk animation on every frame
 * that Cbombing is set.
 */
using UnityEngine;

public class CmultiRez : MonoBehaviour {

    Animator anim;

    void Awake()
    {
        anim = gameObject.GetComponent<Animator>();
    }

    
	void Start () {
        Camera.main.aspect = 9.0f / 16.0f;
	}
	
	void Update () {
        if(CCAppController.Cbombing)
        {
            anim.SetTrigger("Jerk");
        }
	}
}
