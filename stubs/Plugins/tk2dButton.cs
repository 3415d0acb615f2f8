// Stand-in for the 2D Toolkit button: a click sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseDown()
    {
        if (targetObject != null && messageName != "")
            targetObject.SendMessage(messageName);
    }
}
