/*
 * Reset frees the parent CGeneratingObjects to spawn again, then hides this object.
 */
using UnityEngine;

public class CAnimationReset : MonoBehaviour {

	
	void Start () {
	
	}

	void Update () {
	
	}

    void Reset()
    {
        gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate =false;
        gameObject.SetActive(false);
    }
}
