/*
 * Forces the main camera to one fixed aspect ratio on load.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiRes : MonoBehaviour {
    void Awake()
    {
        // 0.5625 is 9/16 (width over height), a 9:16 portrait frame.
        Camera.main.aspect = 0.5625f;
    }
}
