/*
 * Starts a purchase when this 2D collider is clicked, choosing the product by inappNumber: only
 * values 2 and 5 call PurchaseCall on the InAppBtn of the object named OpenIAB, and all other
 * values do nothing.
 */
using UnityEngine;

public class InAppPurchased : MonoBehaviour {

	public int inappNumber;

    /// <summary>
    /// Static, so one click on any instance blocks clicks on every instance until Clicked resets
    /// it.
    /// </summary>
    static bool  clicked = false;
	private Animator anim;
    public Camera camera;
	void Start () {
		anim = GetComponent<Animator> ();
	}
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !clicked) {
           clicked = true;
           
			switch (inappNumber) {
		
		case 0:
			break;
			
		case 1:
            break;
		case 2:
            GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("thispremium_pack");
			break;
			
		case 3:
			break;
			
		case 4:
			break;
			
		case 5:
			GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("thisbuy_pro");
			
			break;
	
		default:
			break;
		}
			
		}
		
	}
	
	/// <summary>
	/// Clears the shared flag and repeats the purchase for this inappNumber.
	/// </summary>
	void Clicked () {
		clicked = false;

		switch (inappNumber) {

		case 0:
			break;

		case 1:
			break;
		case 2:
			GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("thispremium_pack");
			break;

		case 3:
			break;

		case 4:
			break;

		case 5:
			GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("thisbuy_pro");
			break;

		default:
			break;
		}
	}



}
