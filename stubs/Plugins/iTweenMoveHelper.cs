// Stand-in for the iTween move helper: moves its object to EndPoint over time seconds; it starts
// when first enabled and again on PlayTween.
using UnityEngine;

public class iTweenMoveHelper : MonoBehaviour
{
    public Vector3 EndPoint;
    public float time = 1;
    bool played;
    bool moving;
    Vector3 from;
    float begin;

    void OnEnable()
    {
        if (!played)
            PlayTween();
    }

    public void PlayTween()
    {
        played = moving = true;
        from = transform.position;
        begin = Time.time;
    }

    void Update()
    {
        if (!moving)
            return;
        float done = Mathf.Clamp((Time.time - begin) / time, 0, 1);
        transform.position = from + (EndPoint - from) * done;
        moving = done < 1;
    }
}
