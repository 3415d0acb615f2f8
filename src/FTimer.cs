/*
 * Counts the grid-game timer down in FixedUpdate and draws it as a two-digit IMGUI label. At zero
 * it sets CCAppController.Ftimeover, which makes FSpawner stop building grids. It also shows the
 * time-over object and disables itself.
 */
using UnityEngine;

public class FTimer : MonoBehaviour {

    public GameObject timeOver;
    public float timer;
    public GUIStyle testFont;
    string secondsText;
    public static string totalTime;
    public Vector2 timerPosition;
    bool GameEnd;
    void Start()
    {
        GameEnd = false;
    }

	void Update () { 

	}

    void FixedUpdate()
    { 
        if (!GameEnd)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the countdown follows
            // game time and halts when timeScale is 0.
            timer -= Time.deltaTime;
        }

        if(timer <= 0)
        {
            GameEnd = true;
            CCAppController.Ftimeover = true;
            // Deactivating the timer stops FixedUpdate and OnGUI, so the label disappears once
            // time is over.
            timeOver.SetActive(true);
            gameObject.SetActive(false);
        }

        // The cast truncates toward zero, and a single digit gets a leading zero: 7.9 shows "07",
        // 12.4 shows "12" and -0.5 shows "00".
        int seconds = (int)timer;
        secondsText = seconds.ToString();
        if(secondsText.Length == 1)
        {
            secondsText = "0" + secondsText;
        }
    }
    
    void OnGUI()
    {
        testFont.fontSize = (int)CCAppController.getMWidth(65.0f);
        totalTime = secondsText;
        GUI.Label(new Rect(CCAppController.getMWidth(timerPosition.x), CCAppController.getMHeight(timerPosition.y), 0.0f, 0.0f), totalTime, testFont);
    }
}
