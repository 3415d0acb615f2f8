/*
 * Registers itself as ProjectManager.LipsChange at start. It swaps the lip sprite by LipAnim
 * value, either permanently or for a set time before returning to lips[0].
 */
using UnityEngine;
using System.Collections;

public class MomyAnimationController : MonoBehaviour {

	public GameObject lipExpression;

	public Sprite[] lips;
	void Start()
	{
		ProjectManager.LipsChange = this;
	}
	public IEnumerator ChangeExpression(LipAnim lipAnim , float animtime)
	{
		// The enum's integer value indexes lips, so lips needs an entry for every LipAnim used.
		lipExpression.GetComponent<SpriteRenderer>().sprite = lips[(int)lipAnim];
		yield return new WaitForSeconds(animtime);
		// Overlapping calls each reset to lips[0] when their own wait ends.
		lipExpression.GetComponent<SpriteRenderer>().sprite = lips[0];
	}
	public void MommyChangeExpression(LipAnim lipAnim , float animtime)
	{
		StartCoroutine(ChangeExpression (lipAnim, animtime));
	}
	public void ChangeLipAnim(LipAnim lipAnim)
	{
		lipExpression.GetComponent<SpriteRenderer>().sprite = lips[(int)lipAnim];
	}
}
