/*
 * Draws the saved high score as an IMGUI label. Update rewrites the shared static text from
 * CCAppController.Chighscore every frame, so a value passed to SetText lasts only until the next
 * Update.
 */
using UnityEngine;

public class CFinalHighScore : MonoBehaviour {


    public GUIStyle bubbleStyle;
    public int fontSize;
    public Vector2 ScorePos;

    static string _bubbleTxt;
    Vector3 rectPosition;

    void Awake()
    {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);

        // The font is scaled with getMWidth, like the label's x position, so its size follows the
        // screen width.
        bubbleStyle.fontSize = Mathf.FloorToInt(CCAppController.getMWidth(fontSize));
    }
    void Start()
    {

    }

    void Update()
    {
        _bubbleTxt = "" + CCAppController.Chighscore;
    }

    void OnGUI()
    {
       GUI.Label(new Rect(CCAppController.getMWidth(ScorePos.x), CCAppController.getMHeight(ScorePos.y), 0.0f, 0.0f), _bubbleTxt, bubbleStyle);
    }

    public static void SetText(string bubbleTxt)
    {
        _bubbleTxt = bubbleTxt;
    }


}
