// Stand-in for the iTween scale helper: only enabled is used.
using UnityEngine;

public class iTweenScaleHelper : MonoBehaviour
{
}
