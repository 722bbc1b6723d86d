/*
 * Binds two sliders to the saved sound and music volumes, saving both and passing them to
 * AudioManager whenever either slider changes.
 */
using UnityEngine;
using UnityEngine.UI;


public class VolumeControl : MonoBehaviour
{
    public Slider sound;
    public Slider music;

    void Start()
    {
        sound.value = DataManager.instance.configs.soundVolume;
        music.value = DataManager.instance.configs.musicVolume;

        // Listeners are added after the saved values are loaded, so filling the sliders does not
        // trigger a save.
        sound.onValueChanged.AddListener(a => OnVolumeChanged());
        music.onValueChanged.AddListener(a => OnVolumeChanged());
    }

    void OnVolumeChanged()
    {
        DataManager.instance.configs.soundVolume = sound.value;
        DataManager.instance.configs.musicVolume = music.value;
        DataManager.instance.SaveGameConfigs();

        AudioManager.instance.SetVolume(DataManager.instance.configs.soundVolume, DataManager.instance.configs.musicVolume);
    }
}
