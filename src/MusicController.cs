/*
 * Plays a playlist of clips one at a time through the attached AudioSource, keeping only the
 * current clip's audio data loaded. Init must run first: it sets the static instance, loads the
 * first clip and restores the volume, repeat and random settings from PlayerPrefs. Next, Prev and
 * Switch do not start playback themselves. They swap which clip's data is loaded and clear
 * started. Update then plays the clip once its data has loaded, and when a started clip stops it
 * moves on through NextTrack.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicController : MonoBehaviour, IInit
{
    public int[] track_names;
    public AudioClip[] clips = new AudioClip[4];
    public static MusicController inst;
    private AudioSource source;
    public bool paused;
    /// <summary>
    /// Use MusicController.cs.clips[now_playing]
    /// </summary>
    public int now_playing;
    private bool started;
    public bool repeat;
    public bool random_order;

    public void Next()
    {
        int num = now_playing + 1;
        if (num >= clips.Length)
        {
            num = 0;
        }
        Switch(num);
    }

    public void Prev()
    {
        int num = now_playing - 1;
        if (num <= -1)
        {
            num = clips.Length - 1;
        }
        Switch(num);
    }

    /// <summary>
    /// Resumes playback if paused. For a different index it stops the source and swaps which clip's
    /// data is loaded; clearing started lets Update begin the new clip once its data is ready.
    /// </summary>
    public void Switch(int num)
    {
        Play();
        if (num != now_playing)
        {
            source.Stop();
            source.clip = null;
            clips[now_playing].UnloadAudioData();
            clips[num].LoadAudioData();
            now_playing = num;
            started = false;
        }
    }

    public void SetVolume(float v)
    {
        // Maps the slider value on a log scale: v = 1 gives log10(2) ≈ 0.301 and v = 0 gives 0.
        // The raw v, not the mapped volume, is saved.
        source.volume = Mathf.Log10(v + 1);
        PlayerPrefs.SetFloat("mus_v", v);
    }

    public float GetPosition()
    {
        // Fraction of the current clip played so far; for example, 22050 of 44100 samples gives
        // 0.5.
        return (float)source.timeSamples / (float)clips[now_playing].samples;
    }

    void IInit.Init()
    {
        DontDestroyOnLoad(gameObject);
        source = GetComponent<AudioSource>();
        inst = this;
        if (clips.Length > 0)
        {
            now_playing = 0;
            clips[now_playing].LoadAudioData();
        }
        float v = 0.1f;
        if (PlayerPrefs.HasKey("mus_v"))
        {
            v = PlayerPrefs.GetFloat("mus_v");
        }
        else
        {
            PlayerPrefs.SetFloat("mus_v", 0.1f);
        }
        source.volume = Mathf.Log10(v + 1);
        if (PlayerPrefs.HasKey("repeat"))
        {
            repeat = (PlayerPrefs.GetInt("repeat") == 1);
        }
        else
        {
            PlayerPrefs.SetInt("repeat", 0);
        }
        if (PlayerPrefs.HasKey("random"))
        {
            random_order = (PlayerPrefs.GetInt("random") == 1);
        }
        else
        {
            PlayerPrefs.SetInt("random", 0);
        }
    }

    public void Repeat()
    {
        repeat = !repeat;
        PlayerPrefs.SetInt("repeat", repeat ? 1 : 0);
    }

    public void RandomOrder()
    {
        random_order = !random_order;
        PlayerPrefs.SetInt("random", random_order ? 1 : 0);
    }

    public void Pause()
    {
        if (!paused)
        {
            paused = true;
            source.Pause();
        }
    }

    public void Play()
    {
        if (paused)
        {
            paused = false;
            source.UnPause();
        }
    }

    private int NextTrack()
    {
        int next = 0;
        // Repeat wins over random order, and a random pick may land on the current index again.
        if (repeat)
        {
            next = now_playing;
        }
        else if (random_order)
        {
            next = UnityEngine.Random.Range(0, clips.Length);
        }
        else
        {
            next = now_playing + 1;
            if (next >= clips.Length)
            {
                next = 0;
            }
        }
        return next;
    }

    void Update()
    {
        // Returns early until Init has assigned source, and when the playlist is empty.
        if (clips.Length == 0 || source == null) return;

        // Playback starts only after the clip's data has loaded, so a clip chosen in Switch or
        // below waits here until it is ready.
        if (!source.isPlaying && !started && clips[now_playing].loadState == AudioDataLoadState.Loaded && !paused)
        {
            source.clip = clips[now_playing];
            source.Play();
            started = true;
        }
        else if (!source.isPlaying && started && !paused)
        {
            // A started clip that is neither playing nor paused has ended, so unload it, pick the
            // next index and start loading it for the branch above.
            source.clip = null;
            started = false;
            clips[now_playing].UnloadAudioData();
            now_playing = NextTrack();
            clips[now_playing].LoadAudioData();
        }
    }
}
