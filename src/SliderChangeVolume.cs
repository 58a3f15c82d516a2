using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Binds the pause menu sliders to the music and effects volumes.
/// </summary>
public class SliderChangeVolume : MonoBehaviour
{
    //BGM Slider reference for Unity.
    public UnityEngine.UI.Slider bGMSlider;
    public UnityEngine.UI.Slider sFXSlider;

    //BGM singleton Script Reference.
    private BGMSingleton bGMScript;
    private MainSFXControllerScript sFXScript;
    // Start is called before the first frame update
    void Start()
    {
        // A missing tagged object throws here before the null check is reached.
        if(GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>() != null)
        {
            bGMScript = GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>();
        }

        if(GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>() != null)
        {
            sFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
        }

        // The sliders start from track 0 of each list, on the assumption that all tracks share one
        // volume.
        bGMSlider.value = bGMScript.bgm[0].volume;

        sFXSlider.value = sFXScript.audioClips[0].volume;
    }

    //Changes volumne of all BGM when slider is moved.
    public void BGMOnValueChange(float newValue)
    {
        // Every track is set to the same volume, so the slider overrides any per-clip balance.
        foreach(AudioSource bgmTrack in bGMScript.bgm)
        {
            //All bgm volume set to value on slider.
            bgmTrack.volume = newValue;
        }
    }

    //Changes volume of all sfx when slider is moved.
    public void SFXOnValueChange(float newValue)
    {
        foreach(AudioSource sfxTrack in sFXScript.audioClips)
        {
            //All sfx volume set to value on slider.
            sfxTrack.volume = newValue;
        }
    }
}
