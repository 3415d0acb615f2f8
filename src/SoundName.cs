/// <summary>
/// The game's sounds, in the order of ProjectManager.sounds.
/// </summary>
public enum SoundName
{
    buttonpress,
    dragdrop,
    logo,
    B_P,
    sprinkle,
    cotton,
    marker,
    skin_cut,
    remove_layer,
    blood_sucking,
    puch,
    stich,
    spray,
    bandage,
    injection,
    injection_break,
    baby_crying,
    its_a_boy,
    its_a_girl,
    its_twin
}
