using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a floating points value for a destroyed enemy. Because the text is rewritten from
/// pointsNumber every frame, the value EnemyHealth assigns after spawning is shown. The number
/// rises at moveSpeed per second of scaled time.
/// </summary>
public class FloatingPointsOnDestroy : MonoBehaviour
{
    public float moveSpeed;
    public float pointsNumber;
    public string postfixString;
    public Text displayNumber;
    
    PointsOnDestroy pointsOnDestroy;
    

    // Update is called once per frame
    void Update()
    {
        displayNumber.text = string.Empty + pointsNumber + postfixString;
        transform.position = new Vector3(transform.position.x, transform.position.y + moveSpeed * Time.deltaTime, transform.position.z);
    }
}
