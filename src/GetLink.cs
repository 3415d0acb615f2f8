using UnityEngine;

public class GetLink
{
    // The game's page in the store, where players rate it.
    public static string myRatingUrl = "market://details?id=" + Application.bundleIdentifier;
}
