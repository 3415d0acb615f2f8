/*
 * Makes the object draggable with a touch. When a touch begins on its collider, it records the
 * start position and the finger offset (raised by moveAway), hides the indicator, switches to the
 * held sprite and shows the sugar item. While held, the object follows the finger. On release, it
 * snaps back and restores the resting sprite.
 */
using UnityEngine;

public class Drag_Telrara : MonoBehaviour {

	private Vector3 initialPosition;
	private Vector2 offset;
	public float moveAway;
	bool check = false;
	public GameObject sugaritem;
	public GameObject indicator;
	public Sprite[] spriteToChange;

	void Update () 
	{
		if (Utility.getTouched_Phase2D(0)==TouchPhase.Began) {
			// The sound plays on every touch that begins, even one outside the collider.
			ProjectManager.PlaySound(SoundName.buttonpress , false,0);
			if (Utility.isClicked_2D (GetComponent<BoxCollider2D> ())) 
			{
				// Example: with the object at (1,2), a touch at (0,0) and moveAway 0.5, the offset
				// is (1,2.5), so the object jumps 0.5 up while it follows the finger.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2 ().x, gameObject.transform.position.y + moveAway - Utility.getPositionVector2 ().y);
				check = true;
				initialPosition = transform.position;
				if(indicator!=null)
				{
					indicator.SetActive(false);
				}
				if(spriteToChange.Length!=0)
				{
					// A non-empty spriteToChange needs two entries: index 1 is the held sprite and
					// index 0 the resting one.
					GetComponent<SpriteRenderer>().sprite = spriteToChange[1];
				}
				if (sugaritem != null) {
					sugaritem.SetActive (true);
				}
			}
		}

		if (check) 
		{
			transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
		}

		// The sugar item stays visible after release.
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && check) {
			check = false;
			transform.position = initialPosition;
			if(spriteToChange.Length!=0)
			{
			GetComponent<SpriteRenderer>().sprite = spriteToChange[0];
			}

		}
	}
}
