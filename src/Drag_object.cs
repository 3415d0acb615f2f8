/*
 * Makes an object follow the pointer while it is held and snap back when released. OnMouseDown
 * records the offset between the object and the pointer and shows the optional hint and particle
 * objects. OnMouseDrag places the object at the pointer plus that offset. OnMouseUp puts the
 * object back at the position stored in Start and hides both optional objects again.
 */
using UnityEngine;

public class Drag_object : MonoBehaviour
{

    public GameObject HintObject;  
    public GameObject Partical;

    Vector2 offset; //to handle the clicked offset
    public float moveAway = 1.5f;
    private float distance = 10;

    Vector3 initialPos = new Vector3(0f, 0f, 0f);

    // Use this for initialization
    void Start()
    {
        // This start position is where OnMouseUp returns the object.
        initialPos = this.gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 mPos = new Vector3(Input.mousePosition.x , Input.mousePosition.y , distance);

        Vector3 objPos = Camera.main.ScreenToWorldPoint(mPos);
        transform.position = new Vector2(objPos.x + offset.x, objPos.y + offset.y);
    }

    void OnMouseUp()
    {     
        // The object always returns here, so a drop target has to react on contact during the
        // drag.
        transform.position = initialPos;
        if (HintObject != null)
        {
            HintObject.SetActive(false);
        }
        if (Partical != null)
        {
            Partical.SetActive(false);
        }
    }

    void OnMouseDown() //whenever clicked
    {
        ProjectManager.PlaySound(SoundName.buttonpress);
        // moveAway lifts the object above the grab point. If it is grabbed at its own y with
        // moveAway set to 1.5, it is drawn 1.5 units above the pointer for the whole drag.
        offset = new Vector2(this.gameObject.transform.position.x - Utility.getPositionVector2().x,
                             this.gameObject.transform.position.y + moveAway - Utility.getPositionVector2().y);
        if (HintObject != null)
        {
            HintObject.SetActive(true);
        }
        if (Partical != null)
        {
            Partical.SetActive(true);
        }
    }

}
