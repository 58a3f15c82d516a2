using UnityEngine;

public class Sway : MonoBehaviour {
 
    // A point at the far end of the sway path,
    // that the platform will move to and fro from.
    // (Note: the initial position of the platform is the other end.)
    public Transform farEnd;
 
 
    // How many seconds for the platform to sway from one end to the other?
    public float secondsForOneLength = 2;
 
 
    // Internal variables for custom interpolation.
    Vector3 frometh;
    Vector3 untoeth;
 
    /// <summary>
    /// Both ends are captured when the object is enabled, so moving farEnd later has no effect
    /// until it is re-enabled.
    /// </summary>
    void OnEnable() {
        frometh = transform.position;
        untoeth = farEnd.position;
    }
    void FixedUpdate () {
        // PingPong over Time.time gives one full end-to-end pass every secondsForOneLength, and
        // SmoothStep eases the motion at both ends.
        transform.position = Vector3.Lerp(frometh, untoeth, Mathf.SmoothStep(0, 1, Mathf.PingPong(Time.time / secondsForOneLength, 1)));
    }
 
}
