/*
 * Runs the main menu. A self-restarting coroutine plays the logo sound, and each button handler
 * plays the button-press sound before it acts. When "RemoveAds" is 1, hundredVideos is destroyed
 * in Awake.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuButtons : MonoBehaviour
{
    public GameObject hundredVideos;

    private void Awake()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
            Destroy(hundredVideos);
    }

    private void Start()
    {
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        ProjectManager.PlaySound(SoundName.logo, false);
        yield return new WaitForSeconds(10);
        // Restarting after the ten-second wait makes each cycle last 2 + 10 = 12 seconds, and the
        // cycle repeats while this component runs.
        StartCoroutine(Wait());
    }

    public void Play()
    {
        // Resets "sceneIndex" to 0, and CharacterSelection loads one second after the sound
        // starts.
        PlayerPrefs.SetInt("sceneIndex", 0);
        ProjectManager.PlaySound(SoundName.buttonpress);
        StartCoroutine("WaitAndLoad");
    }

    IEnumerator WaitAndLoad()
    {
        yield return new WaitForSeconds(1);
        SceneLoader.LoadScene("CharacterSelection");
    }

    public void PrivacyPolicy()
    {
        ProjectManager.PlaySound(SoundName.buttonpress);
        Application.OpenURL("https://publisher.example/rock-paper-scissors-privacy-policy");
    }

    private void GoingToStore()
    {
        ProjectManager.PlaySound(SoundName.buttonpress);
        Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
    }
}
