/*
 * Dest zeroes the Timmer object's CTimer, flags the round as timed out, and destroys this object.
 */
using UnityEngine;

public class CBombDestroy : MonoBehaviour {


    void Start() { 
	
	}
	
	void Update () { 
	
	}

    void Dest()
    {
        GameObject.Find("Timmer").GetComponent<CTimer>().timer = 0;
        CCAppController.Ctimeover = true;
        Destroy(gameObject);
    }
    
}
