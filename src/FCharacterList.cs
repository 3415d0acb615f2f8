/*
 * At start, gathers the ten character arrays set in the inspector into one static ArrayList, so a
 * set can be picked by index.
 */
using UnityEngine;
using System.Collections;

public class FCharacterList : MonoBehaviour {


    public GameObject[] character1;
    public GameObject[] character2;
    public GameObject[] character3;
    public GameObject[] character4;
    public GameObject[] character5;
    public GameObject[] character6;
    public GameObject[] character7;
    public GameObject[] character8;
    public GameObject[] character9;
    public GameObject[] character10;
    /// <summary>
    /// Being static, the list is shared by every instance and kept across scene loads. Each Start
    /// appends ten more entries to it.
    /// </summary>
    public static System.Collections.ArrayList charList = new System.Collections.ArrayList();

    void Start()
    {
        charList.Add(character1);
        charList.Add(character2);
        charList.Add(character3);
        charList.Add(character4);
        charList.Add(character5);
        charList.Add(character6);
        charList.Add(character7);
        charList.Add(character8);
        charList.Add(character9);
        charList.Add(character10);
    }

	void Update () {
	
	}
}
