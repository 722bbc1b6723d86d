using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioSource soundSource;
    public AudioSource musicSource;

    void Awake()
    {
        instance = this;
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
