using UnityEngine;

public class MainSFXControllerScript : MonoBehaviour
{

   public static MainSFXControllerScript sFXSingleton;
   public AudioSource[] audioClips;
   
    // Start is called before the first frame update
    void Start()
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
