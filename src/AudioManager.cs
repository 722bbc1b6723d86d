using UnityEngine;

/// <summary>
/// Survives scene loads so levels play through it; a copy from a reloaded MainMenu removes itself.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioSource soundSource;
    public AudioSource musicSource;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        SetVolume(DataManager.instance.configs.soundVolume, DataManager.instance.configs.musicVolume);
    }

    public void SetVolume(float sound, float music)
    {
        soundSource.volume = sound;
        musicSource.volume = music;
    }

    public void PlayAttack(AudioClip clip)
    {
        soundSource.PlayOneShot(clip);
    }
}
