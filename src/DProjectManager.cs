/*
 * Static values that every scene can read: required score (500 by default), replay flag, scene
 * name and mini-game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class DProjectManager
{
    public static int requiredScore = 500;

    public static bool isReplay;
    public static string loadSceneName;

    public static MiniGame miniGame;
}
