using UnityEngine;

public class MainSFXControllerScript : MonoBehaviour
{

   public static MainSFXControllerScript sFXSingleton;
   public AudioSource[] audioClips;
   
    // Checked in Awake, before any other script's Start looks this object up by its tag.
    void Awake()
    {
        // The first instance survives scene loads; later copies destroy themselves.
        if(sFXSingleton == null)
        {
            DontDestroyOnLoad(this.gameObject);
            sFXSingleton = this;
        }
        
        else if (sFXSingleton != this)
        {
            Destroy(gameObject);
        }
    }

}
