// Stand-in for UnityEngine.AudioSource, AudioClip and AudioListener: they keep their values, no sound is made (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
    }

    public class AudioSource : Behaviour
    {
        float _m_startedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;
        public float time { get { return isPlaying ? Time.time - _m_startedAt : 0f; } set { } }

        public bool isPlaying
        {
            get
            {
                if (_m_startedAt < 0f || clip == null) return false;
                return loop || Time.time - _m_startedAt < clip.length;
            }
        }

        public void Play() { _m_startedAt = Time.time; }
        public void Play(ulong _delay) { Play(); }
        public void PlayDelayed(float _delay) { _m_startedAt = Time.time + _delay; }
        public void Stop() { _m_startedAt = -1f; }
        public void Pause() { }
        public void UnPause() { }
        public void PlayOneShot(AudioClip _clip) { }
        public void PlayOneShot(AudioClip _clip, float _volumeScale) { }
        public static void PlayClipAtPoint(AudioClip _clip, Vector3 _position) { }
        public static void PlayClipAtPoint(AudioClip _clip, Vector3 _position, float _volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
