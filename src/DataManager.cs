/*
 * Reads the sound and music volumes from PlayerPrefs in Awake and publishes this component through
 * the static instance; SaveGameConfigs writes both back and flushes them to disk.
 */
using UnityEngine;

/// <summary>
/// Keeps the game settings and saves them in PlayerPrefs.
/// </summary>
public class DataManager : MonoBehaviour
{
    public static DataManager instance;

    public GameConfigs configs = new GameConfigs();

    [System.Serializable]
    public class GameConfigs
    {
        public float soundVolume = 1f;
        public float musicVolume = 1f;
    }

    void Awake()
    {
        // A later DataManager's Awake replaces this one as instance.
        instance = this;
        // A key that was never saved reads as 1, full volume.
        configs.soundVolume = PlayerPrefs.GetFloat("SoundVolume", 1f);
        configs.musicVolume = PlayerPrefs.GetFloat("MusicVolume", 1f);
    }

    public void SaveGameConfigs()
    {
        PlayerPrefs.SetFloat("SoundVolume", configs.soundVolume);
        PlayerPrefs.SetFloat("MusicVolume", configs.musicVolume);
        PlayerPrefs.Save();
    }
}
