/*
 * Shows one of the first two backgrounds at random, because Random.Range(0, 2) excludes 2.
 */
using UnityEngine;

public class FBackgroundChange : MonoBehaviour {

	
	SpriteRenderer spritetochange;

    public Sprite[] backgrounds;

	void Awake () {
		spritetochange = gameObject.GetComponent<SpriteRenderer>();
	}

	void Start()
    {
        spritetochange.sprite = backgrounds[Random.Range(0, 2)];
    }
	
	void Update () {
	
	}
}
