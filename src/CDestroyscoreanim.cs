/*
 * When Destroy is called, it removes this object from the scene.
 */
using UnityEngine;

public class CDestroyscoreanim : MonoBehaviour {

	
	void Start () {
	
	}

	void Update () {
	
	}

    void Destroy()
    {
       Destroy(gameObject);
    }
}
