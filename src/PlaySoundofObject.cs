/*
 * Plays the sound given by name through ProjectManager at start, when PlaySoundOnStart is set.
 * StopSound stops that same sound.
 */
using UnityEngine;

public class PlaySoundofObject : MonoBehaviour {
    public SoundName name;
    public bool PlaySoundOnStart;

    void Start() {
        if (PlaySoundOnStart) {
            SoundOfObject();
        }
    }

    void SoundOfObject() {
        ProjectManager.PlaySound(name, false, 0);
    }

    public void StopSound() {
        ProjectManager.StopSound(name);
    }

    void Update() {

    }
}
