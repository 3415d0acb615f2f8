using UnityEngine;

/// <summary>
/// The pointer as the scripts read it: touch 0, or the mouse.
/// </summary>
public class Utility
{
    // True on the frame a press begins on this collider.
    public static bool isClicked_2D(Collider2D collider)
    {
        return Input.GetMouseButtonDown(0) && collider.OverlapPoint(getPositionVector2());
    }

    public static bool isClicked_2Dlayer(Collider2D collider, LayerMask layerMask)
    {
        return isClicked_2D(collider) && (layerMask.value & (1 << collider.gameObject.layer)) != 0;
    }

    public static TouchPhase getTouched_Phase2D(int index)
    {
        if (Input.GetMouseButtonDown(index))
            return TouchPhase.Began;
        if (Input.GetMouseButtonUp(index))
            return TouchPhase.Ended;
        if (Input.GetMouseButton(index))
            return TouchPhase.Moved;
        return TouchPhase.Canceled;
    }

    public static Vector2 getPositionVector2()
    {
        return Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
