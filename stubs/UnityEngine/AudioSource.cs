// Stand-in for UnityEngine.AudioSource: plays silently; isPlaying holds from Play until Stop, or
// until the clip's length has passed when not looping. Without a clip nothing plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        double end;

        public bool isPlaying
        {
            get { return playing && (loop || Engine.now < end); }
        }

        public void Play()
        {
            PlayDelayed(0);
        }

        public void PlayDelayed(float delay)
        {
            if (clip == null)
                return;
            playing = true;
            end = Engine.now + delay + clip.length;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
