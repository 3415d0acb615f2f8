using UnityEngine;

public class Injection_Completion_f : MonoBehaviour {

    public GameObject CompleteInjection;
    public GameObject Mid_Layer;
    public GameObject CompleteInjection_Icon;
    public GameObject CompleteInjection_Hint;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows the full injection object; its animation later calls AfterAnim and AfterAnim13.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        ProjectManager.PlaySound(SoundName.dragdrop);
        CompleteInjection.SetActive(true);
        CompleteInjection_Icon.SetActive(false);
        CompleteInjection_Hint.SetActive(false);
    }

    public void AfterAnim()
    {
        ProjectManager.PlaySound(SoundName.injection);
    }

    /// <summary>
    /// Final animation event; SceneEnded_Telrara must be on this same object or GetComponent returns
    /// null here.
    /// </summary>
    public void AfterAnim13()
    {
        GetComponent<SceneEnded_Telrara>().SceneEnd();
        ProjectManager.play_at_pos(Particle_name.Task_Complition, new Vector2(-2.5f, 0));
    }
}
