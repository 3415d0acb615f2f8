using UnityEngine;

public class Baby_Script_f : MonoBehaviour {

    public GameObject nextPacket;
    public GameObject currentPacket;
    public GameObject boy;
    public GameObject girl;
    public GameObject stitches_layer;
    /// <summary>
    /// Static so the value rolled in one scene decides the baby shown in a later TelraraScene instance.
    /// </summary>
    static int number;
    public bool TelraraScene;

    // Use this for initialization
    void Start () {
        // In the TelraraScene case the baby is chosen from the last roll: even shows the boy, odd the
        // girl. With no roll yet, number is 0 and the boy shows.
        if (TelraraScene)
        {
            if (number % 2 == 0)
            {
                boy.SetActive(true);
            }
            else
            {
                girl.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks are ignored in TelraraScene; only the delivery scene rolls the baby.
        if (Utility.isClicked_2D(GetComponent<BoxCollider2D>()) && !TelraraScene)
        {
            // Range is 0 to 9 inclusive, so boy and girl each get five of ten values.
            number = Random.Range(0, 10);

            // A stored "twin" preference overrides the roll and plays both babies in turn.
            if (PlayerPrefs.GetString("baby") == "twin")
            {
                ProjectManager.PlaySound(SoundName.baby_crying);
                ProjectManager.PlaySound(SoundName.its_twin);
                boy.GetComponent<Animator>().enabled = true;
                // Girl appears 1.5 s after the boy, then the packet change follows 2.5 s later, 4
                // s in total.
                Invoke("GirlComingOut", 1.5f);
            }
            else if (number % 2 == 0)
            {
                ProjectManager.PlaySound(SoundName.baby_crying);
                ProjectManager.PlaySound(SoundName.its_a_boy);
                boy.GetComponent<Animator>().enabled = true;
                Invoke("Next_packet", 2.5f);
            }
            else
            {
                ProjectManager.PlaySound(SoundName.baby_crying);
                ProjectManager.PlaySound(SoundName.its_a_girl);
                girl.GetComponent<SpriteRenderer>().enabled = true;
                girl.GetComponent<Animator>().enabled = true;
                boy.GetComponent<SpriteRenderer>().enabled = false;
                Invoke("Next_packet", 2.5f);
            }
        }
    }

    void GirlComingOut()
    {
        girl.GetComponent<Animator>().enabled = true;
        girl.GetComponent<SpriteRenderer>().enabled = true;
        boy.GetComponent<SpriteRenderer>().enabled = false;
        Invoke("Next_packet", 2.5f);
    }

    /// <summary>
    /// Ends the delivery step, opens the stitches layer and stops the crying loop.
    /// </summary>
    void Next_packet()
    {
        nextPacket.SetActive(true);
        currentPacket.SetActive(false);
        stitches_layer.SetActive(true);
        ProjectManager.StopSound(SoundName.baby_crying);
    }
}
