using UnityEngine;

public class CBombDestroy : MonoBehaviour {


    void Start() { 
	
	}
	
	void Update () { 
	
	}

    void Dest()
    {
        GameObject obj = GameObject.Find("Timmer");
        // A zero timer makes CTimer end the round on its next FixedUpdate.
        obj.GetComponent<CTimer>().timer = 0;
        CCAppController.Ctimeover = true;
        Destroy(gameObject);
    }
    
}
