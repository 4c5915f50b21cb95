// Stand-in for Unity's AudioSource: keeps its clip and settings and plays no sound.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake = true;
        public bool loop;
        public bool mute;
        public float volume = 1f;
        public float minDistance = 1f;

        public bool isPlaying { get { return false; } }
        public void Play() { }
        public void Stop() { }
    }
}
