/*
 * Ends a scene by saving playerPrefsvalue under "sceneIndex" and playing the ending celebration
 * particles. After dealyTime seconds it then loads CharacterSelection. CallNextSceneOnStart runs
 * this as soon as Start fires, and backButtonCall sets ProjectManager.BackButton and calls
 * MFX.StopAll before waiting.
 */
using UnityEngine;

public class SceneEnded_Telrara : MonoBehaviour {
    public bool CallNextSceneOnStart;
    public int playerPrefsvalue;
    public bool backButtonCall;
    public float dealyTime = 2f;
    void Start()
    {
        if (CallNextSceneOnStart)
        {
            SceneEnd();
        }
    }
    public void SceneEnd()
    {
        PlayerPrefs.SetInt("sceneIndex", playerPrefsvalue);
        ProjectManager.playparticles(Particle_name.Ending_celebrations);
        Play();
    }
    public void Play()
    {
        if (backButtonCall)
        {
            // This overwrites the inspector value, so later calls also wait only 0.1 seconds.
            dealyTime = 0.1f;
            ProjectManager.BackButton = true;
            ProjectManager.MFX.StopAll();
        }
        StartCoroutine(WaitAndLoad());
    }
    System.Collections.IEnumerator  WaitAndLoad()
    {
        ProjectManager.isFromGamePlay = true;
        yield return new WaitForSeconds(dealyTime);
        SceneLoader.LoadScene("CharacterSelection");
    }
}
