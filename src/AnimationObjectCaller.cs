/*
 * Private handlers, reachable by name through Unity messaging, show or hide the injection object,
 * enable the tween helpers on the injection and both chords, and finish the sheet step: swap the
 * chord sprites to folded frames, hide this object and its indicator, then end the scene.
 */
using UnityEngine;

public class AnimationObjectCaller : MonoBehaviour {

	public GameObject injection;
	public GameObject chord1;
	public GameObject chord2;
	public GameObject sheetindicator;
	public Sprite[] FoldedBaby;
	private void InjectionCaller()
	{
		injection.SetActive (true);
	}
	private void MedicineOff()
	{
		injection.SetActive (false);
	}
	private void SheetClose()
	{
		injection.SetActive (true);
		// FoldedBaby needs at least two sprites: index 0 goes to chord1 and index 1 to chord2.
		chord1.GetComponent<SpriteRenderer> ().sprite = FoldedBaby [0];
		chord2.GetComponent<SpriteRenderer> ().sprite = FoldedBaby [1];
		// Only the renderer and collider are turned off, so the GameObject itself stays active.
		gameObject.GetComponent<Renderer> ().enabled = false;
		gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		sheetindicator.SetActive (false);
		// Needs a SceneEnded_Telrara on this same object.
		GetComponent<SceneEnded_Telrara> ().SceneEnd ();
	}
	private void ItweenOfChords()
	{
		injection.GetComponent<iTweenMoveHelper> ().enabled = true;
		chord1.GetComponent<iTweenMoveHelper> ().enabled = true;
		chord2.GetComponent<iTweenMoveHelper> ().enabled = true;
	}
}
