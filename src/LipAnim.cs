/// <summary>
/// The mother's faces, in the order of MomyAnimationController.lips; Smile is the resting face.
/// </summary>
public enum LipAnim
{
    Smile,
    Ouch,
    MouthOpen
}
