/*
 * Shows one item in this bucket each time Generate arrives, as long as time isn't over.
 * alreadyGenerate blocks further spawns until CAnimationReset or a bomb hit in CHitting clears it.
 */
using UnityEngine;

public class CGeneratingObjects : MonoBehaviour {


    public GameObject[] objects;
    public GameObject parent;
    Animator anim;
    int x;
    int regularItems;
    [HideInInspector]
    public bool alreadyGenerate;

    void Awake()
    {
        anim = parent.GetComponent<Animator>();
    }
    void Start () {

	}

	void Update () {
	
	}

    void Generate()
    {
        if (!CCAppController.Ctimeover && !alreadyGenerate)
        {
            // Hides the first four objects so only the newly chosen one shows, which means objects
            // needs at least four entries.
            for (int i = 0; i < 4; i++)
            {
                objects[i].SetActive(false);
            }
            parent.SetActive(true);
            // After six regular spawns, the seventh uses the special slot and the counter restarts
            // from zero.
            if (regularItems >= 6)
            {
                // Random.Range(3, 4) always returns 3, so the special item is always objects[3].
                x = Random.Range(3, 4);
                objects[x].SetActive(true);
                alreadyGenerate = true;
                regularItems = 0;
            }
            else
            {
                regularItems++;
                // Picks index 0, 1 or 2, because the upper bound is exclusive.
                x = Random.Range(0, 3);
                objects[x].SetActive(true);
                alreadyGenerate = true;
            }
        }
    }

    void Down()
    {
        anim.SetTrigger("Down");
    }
}
