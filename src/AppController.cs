/// <summary>
/// Set while a dialog of the app is open, so the back key leaves it alone.
/// </summary>
public class AppController
{
    public static bool isDialogue;
}
