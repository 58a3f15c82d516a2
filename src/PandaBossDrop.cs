using UnityEngine;

public class PandaBossDrop : MonoBehaviour
{
    public Transform pandaDropTransform;
    public GameObject balloon;
    public float timeToDrop;
    public Sway swayScript;

    private Vector3 startPosition;
    private Vector3 endPosition;

    // Start is called before the first frame update
    void Start()
    {
        startPosition = transform.position;
    }

    /// <summary>
    /// Waits until the balloon is destroyed, then lowers the panda and brings back its sway.
    /// </summary>
    void FixedUpdate()
    {
        CheckForBalloon();

        LerpPanda();

        ReEnableSwayDestroyThis();
    }

    void CheckForBalloon()
    {
        if (balloon == null && swayScript.enabled)
        {
            endPosition = pandaDropTransform.position;

            swayScript.enabled = false;
        }
    }

    void LerpPanda()
    {
        if(!swayScript.enabled)
        {
            // Time.time counts from game start, not the drop, so a late drop can jump partway or
            // straight to the end.
            transform.position = Vector3.Lerp(startPosition, endPosition, Mathf.SmoothStep(0, 1, Time.time / timeToDrop));
        }
    }

    void ReEnableSwayDestroyThis()
    {
        // Exact float compare; it succeeds once SmoothStep reaches 1 and the lerp lands on the
        // end.
        if (transform.position.y == endPosition.y)
        {
            swayScript.enabled = true;
            Destroy(this);
        }
    }
}
