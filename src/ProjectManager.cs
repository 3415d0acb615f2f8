using UnityEngine;

/// <summary>
/// One object of the first scene holds the game's sounds and effects; it registers itself as MFX and
/// is kept across scene loads. The statics carry the game's state between scenes.
/// </summary>
public class ProjectManager : MonoBehaviour
{
    public static bool isFromGamePlay;
    public static bool BackButton;
    public static MomyAnimationController LipsChange;
    public static ProjectManager MFX;
    public static ActiveInScene activeInScene;

    // One clip per SoundName and one effect prefab per Particle_name, in their order.
    public AudioClip[] sounds;
    public GameObject[] particles;
    [HideInInspector]
    public AudioSource[] sources;

    void Awake()
    {
        MFX = this;
        DontDestroyOnLoad(gameObject);
        sources = new AudioSource[sounds.Length];
        for (int i = 0; i < sounds.Length; i++)
        {
            sources[i] = gameObject.AddComponent<AudioSource>();
            sources[i].clip = sounds[i];
        }
    }

    public void StopAll()
    {
        foreach (AudioSource source in sources)
        {
            source.Stop();
        }
    }

    public static void PlaySound(SoundName name, bool loop = false, float delay = 0)
    {
        AudioSource source = MFX.sources[(int)name];
        source.loop = loop;
        source.PlayDelayed(delay);
    }

    public static void StopSound(SoundName name)
    {
        MFX.sources[(int)name].Stop();
    }

    public static void LipsChanges(LipAnim lipAnim, float seconds)
    {
        LipsChange.MommyChangeExpression(lipAnim, seconds);
    }

    public static void play_at_pos(Particle_name particle, Vector2 position)
    {
        Instantiate(MFX.particles[(int)particle], position, Quaternion.identity);
    }

    public static void playparticles(Particle_name particle)
    {
        GameObject effect = MFX.particles[(int)particle];
        Instantiate(effect, effect.transform.position, effect.transform.rotation);
    }
}
