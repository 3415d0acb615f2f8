using UnityEngine;

/// <summary>
/// An object that a scene shows or hides through ProjectManager.activeInScene.
/// </summary>
public class ActiveInScene : MonoBehaviour
{
    public void ActivateThisObject(bool value)
    {
        gameObject.SetActive(value);
    }
}
