using UnityEngine;

/// <summary>
/// State shared by the C and F mini-games, and lengths of the 720 by 1280 design scaled to the
/// screen.
/// </summary>
public class CCAppController
{
    public static bool backScreen;
    // A round starts only with volume on.
    public static bool volume = true;
    public static bool chartBoostShow;
    public static bool gameOver;

    public static bool Ctimeover;
    public static bool Cbombing;
    public static int Cscore;
    public static int Chighscore;

    public static bool Ftimeover;
    public static int Fscore;
    public static int Fhighscore;
    public static int FnoOfGames;

    public static float getMWidth(float value)
    {
        return value * Screen.width / 720.0f;
    }

    public static float getMHeight(float value)
    {
        return value * Screen.height / 1280.0f;
    }
}
