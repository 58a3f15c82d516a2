using UnityEngine;

public class TiltCameraShakeScript : MonoBehaviour
{

    private Vector3 originalCameraPosition;
    public float shakeControl;

    private float shakeAmt;
    public Camera mainCamera;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))    
        {
            SpaceDown();
        }
    }


    void Start()
    {
        originalCameraPosition = mainCamera.transform.position;
    }

    /// <summary>
    /// Each press of Space calls this once; the Invoke 0.3 s later stops the shake.
    /// </summary>
    void SpaceDown()
    {
        // Example: shakeControl 4 gives plus or minus 0.01 units of random x jitter.
        shakeAmt = shakeControl * 0.0025f;  
        InvokeRepeating("CameraShake", 0, .01f);
        Invoke("StopShaking", 0.3f);   
    }

    void CameraShake()
    {
        if(shakeAmt>0) 
        {
            float quakeAmt = Random.value*shakeAmt*2 - shakeAmt;
            Vector3 cameraPosition = mainCamera.transform.position; 
            cameraPosition.x+=quakeAmt; // can also add to x and/or z
            mainCamera.transform.position = cameraPosition; 
        } 
    }

    void StopShaking()
    {
        CancelInvoke("CameraShake");
        // The camera snaps back to its Start position, so any other camera motion is undone.
        mainCamera.transform.position = originalCameraPosition;
    }

}
