/*
 * Plays short sound effects by index through one AudioSource, one at a time. Switch plays an
 * effect at once when nothing is playing or queued. Otherwise it queues the index unless that
 * index is already waiting. Update plays the next queued index once the source falls silent. Init
 * sets the static instance and restores the saved volume, which defaults to 1.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class NoiseController : MonoBehaviour, IInit
{
    private AudioSource source;
    public static NoiseController inst;
    public AudioClip[] clips = new AudioClip[4];
    private Queue<int> queue = new Queue<int>();

    public void Switch(int num)
    {
        if (queue.Count == 0 && !source.isPlaying)
        {
            source.PlayOneShot(clips[num]);
        }
        else if (!queue.Contains(num))
        {
            queue.Enqueue(num);
        }
    }

    public void SetVolume(float v)
    {
        // Uses the same log10(v + 1) mapping as the music volume, so v = 1 gives about 0.301.
        source.volume = Mathf.Log10(v + 1f);
        PlayerPrefs.SetFloat("sound_v", v);
    }

    void IInit.Init()
    {
        source = GetComponent<AudioSource>();
        DontDestroyOnLoad(gameObject);
        inst = this;
        float v = 1f;
        if (PlayerPrefs.HasKey("sound_v"))
        {
            v = PlayerPrefs.GetFloat("sound_v");
        }
        else
        {
            PlayerPrefs.SetFloat("sound_v", 1f);
        }
        source.volume = Mathf.Log10(v + 1f);
    }

    void Update()
    {
        if (source == null) return;
        if (!source.isPlaying && queue.Count > 0)
        {
            source.PlayOneShot(clips[queue.Dequeue()]);
        }
    }
}
