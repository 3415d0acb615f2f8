/*
 * Reacts to a tap on a spawned item according to characterType. Type 1 adds 5 points and type 3
 * adds 20. Type 2 adds 2 seconds to the Timmer countdown. Type 4 spawns a bomb, resets the round
 * statics and reloads the current scene. Types 1 to 3 each score once per activation, guarded by a
 * flag that OnEnable clears. Taps are ignored while the back screen is up, time is over or
 * Cbombing is set.
 */
using UnityEngine;

public class CHitting : MonoBehaviour {


    public int characterType;
    public GameObject parent;
    Animator anim;
    public GameObject bomb;
    public GameObject charscore;
    public GameObject coinscore;
    public GameObject time;

    bool coin;
    bool character;    
    bool clock;

    void Awake()
    {
        anim = parent.GetComponent<Animator>();
    }

    void Start() {
      
    }

    void OnEnable()
    {
        // Only the flag that matches this characterType is cleared, so the item can score again
        // each time its bucket shows it.
        if (characterType == 3)
        {
            coin = false;
        }
        if (characterType == 1)
        {
            character = false;
        }
        if (characterType == 2)
        {
            clock = false;
        }

    }

    void OnDisable()
    {


    }

	void Update () {


        if (!CCAppController.backScreen && !CCAppController.Ctimeover && !CCAppController.Cbombing && Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            // The sound starts only when it isn't already playing, so repeated taps don't restart
            // the clip.
            if (CCAppController.volume && !GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Play();
            }

            if (characterType == 4)
            {
                Debug.LogError("Inside Character Type == 4");
                DProjectManager.isReplay = true;
                CCAppController.Cbombing = true;
                Instantiate(bomb, transform.position, transform.rotation);
                // Frees the bucket so it can spawn another item.
                gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate = false;
                GetComponent<Renderer>().enabled = false;
                Debug.LogError("Application Reloaded");
                // These statics survive the scene load, so they are reset before the reload to
                // start the next round clean.
                CCAppController.Cscore = 0;
                CCAppController.Ctimeover = false ;
                CCAppController.Cbombing = false;
                CCAppController.gameOver = false;
                Application.LoadLevel(Application.loadedLevel);
            }
            else if (characterType == 1 && !character)
            {
                CCAppController.Cscore = CCAppController.Cscore + 5;
                character = true;
                anim.SetTrigger("Scale");
                // Spawns the score effect where the item stands.
                Instantiate(charscore, transform.position, transform.rotation);
            }
            else if (characterType == 2 && !clock)
            {
                anim.SetTrigger("Scale");
                clock = true;
                GameObject obj2 = GameObject.Find("Timmer");
                // Adds two seconds to the countdown, so 5.3 seconds left becomes 7.3.
                obj2.GetComponent<CTimer>().timer = obj2.GetComponent<CTimer>().timer + 2;
                Instantiate(time, transform.position, transform.rotation);
            }
            else if (characterType == 3 && !coin)
            {
                // The coin is worth four times a type 1 item: 20 points against 5.
                CCAppController.Cscore = CCAppController.Cscore + 20;
                coin = true;
                anim.SetTrigger("Scale");
                Instantiate(coinscore, transform.position, transform.rotation);
            }
        }
	}
}
