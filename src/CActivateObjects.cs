/*
 * Picks buckets at random and sends each one Generate, every 0.2 to 1 second. It keeps
 * rescheduling itself until the back screen opens or time runs out.
 */
using UnityEngine;

public class CActivateObjects : MonoBehaviour {

	public GameObject[] buckets;

    public float delay;
    void Start()
    {
        delay = Random.Range(0.2f, 1.0f);
        Invoke("GenerateBucketNumber", delay);
    }

	void Update () {
	
	}

    void GenerateBucketNumber()
    {
        if (!CCAppController.backScreen && !CCAppController.Ctimeover)
        {
            delay = Random.Range(0.2f, 1.0f);
            // The integer Random.Range excludes its upper bound, so only indices 0 to 8 come up,
            // and buckets needs at least nine entries.
            buckets[Random.Range(0, 9)].SendMessage("Generate");
            Invoke("GenerateBucketNumber", delay);
        }
    }
}
