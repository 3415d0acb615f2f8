/// <summary>
/// The locked scenes; each is the key of a pref that holds None once the scene is unlocked.
/// </summary>
public enum LockID
{
    None,
    ultrasound,
    labour_room,
    operation_thaeter,
    spinal_injection,
    surgery,
    baby_cleaning
}
