// Stand-in for Unity's UnityEngine.AudioSource: no sound is made here; it keeps whether it plays, looped, and how loud.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool loop;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayDelayed(float aDelay)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
