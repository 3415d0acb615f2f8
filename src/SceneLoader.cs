/*
 * Static wrappers passing a scene name or build index to SceneManager.LoadScene; LoadScene(string)
 * and LoadSceneByName behave identically.
 */
using UnityEngine.SceneManagement;

public class SceneLoader
{
    public static void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public static void LoadScene(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }

    public static void LoadSceneByName(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
