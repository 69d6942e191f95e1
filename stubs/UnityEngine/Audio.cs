// Stand-in for the game engine's API (not the engine): audio sources and clips, and the video player. They keep their values; nothing plays or is heard.
namespace UnityEngine
{
    public enum AudioDataLoadState
    {
        Unloaded = 0,
        Loaded = 2,
    }

    /// <summary>A clip with no sound data, only a length in seconds; its data counts as loaded until UnloadAudioData.</summary>
    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public float length { get; set; }
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;

        public bool LoadAudioData()
        {
            loadState = AudioDataLoadState.Loaded;
            return true;
        }

        public bool UnloadAudioData()
        {
            loadState = AudioDataLoadState.Unloaded;
            return true;
        }
    }

    /// <summary>isPlaying is true from Play (with a clip set) until Stop or Pause, and again after UnPause, until the clip's length has played in game time. PlayOneShot sounds nothing, so it ends at once.</summary>
    public class AudioSource : Behaviour
    {
        bool playing;
        float from, played;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public int timeSamples { get; set; }

        public bool isPlaying
        {
            get { return playing && clip != null && played + Time.time - from < clip.length; }
        }

        public void Play()
        {
            playing = clip != null;
            from = Time.time;
            played = 0;
            timeSamples = 0;
        }

        public void Stop()
        {
            playing = false;
            timeSamples = 0;
        }

        public void Pause()
        {
            if (playing) played += Time.time - from;
            playing = false;
        }

        public void UnPause()
        {
            playing = clip != null;
            from = Time.time;
        }

        /// <summary>Sounds nothing; a null clip is refused with the engine's error.</summary>
        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null) Debug.LogError("PlayOneShot was called with a null AudioClip.");
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
    }

    public class VideoPlayer : Behaviour
    {
        public VideoClip clip { get; set; }

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
