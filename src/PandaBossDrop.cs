using UnityEngine;

public class PandaBossDrop : MonoBehaviour
{
    public Transform pandaDropTransform;
    public GameObject balloon;
    public float timeToDrop;
    public Sway swayScript;

    private Vector3 startPosition;
    private Vector3 endPosition;
    private float dropTime;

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
            dropTime = Time.time;

            swayScript.enabled = false;
        }
    }

    void LerpPanda()
    {
        if(!swayScript.enabled)
        {
            // Counts from the drop, so the panda is lowered over timeToDrop however late it comes.
            transform.position = Vector3.Lerp(startPosition, endPosition, Mathf.SmoothStep(0, 1, (Time.time - dropTime) / timeToDrop));
        }
    }

    void ReEnableSwayDestroyThis()
    {
        // Succeeds once SmoothStep reaches 1 and the lerp lands on the end, give or take rounding.
        if (Mathf.Approximately(transform.position.y, endPosition.y))
        {
            swayScript.enabled = true;
            Destroy(this);
        }
    }
}
