using UnityEngine;

/// <summary>
/// Plays effects, ambience and music, each on its own AudioSource that Awake adds to this object.
/// The second argument of PlaySound and PlayMusic is whether the clip loops.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager
        Instance;

    public AudioClip
        AudioClipThunder,
        AudioClipAmbience,
        AudioClipMusic;

    public AudioSource
        SoundSource,
        AmbienceSource,
        MusicSource;

    void Awake()
    {
        Instance = this;
        SoundSource = gameObject.AddComponent<AudioSource>();
        AmbienceSource = gameObject.AddComponent<AudioSource>();
        MusicSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySound(AudioClip iClip, bool iLoop)
    {
        Play(SoundSource, iClip, iLoop);
    }

    public void PlayAmbience(AudioClip iClip)
    {
        Play(AmbienceSource, iClip, true);
    }

    public void PlayMusic(AudioClip iClip, bool iLoop)
    {
        Play(MusicSource, iClip, iLoop);
    }

    private static void Play(AudioSource iSource, AudioClip iClip, bool iLoop)
    {
        iSource.clip = iClip;
        iSource.loop = iLoop;
        iSource.Play();
    }
}
