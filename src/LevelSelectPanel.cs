/*
 * Slides this panel each physics step toward middle, right or left, depending on which lerp flag
 * is set. Panels start with lerpIn. The arrow scripts switch old panels to lerpOutLeft or
 * lerpOutRight.
 */
using UnityEngine;

public class LevelSelectPanel : MonoBehaviour
{
    public Transform left;
    public Transform middle;
    public Transform right;

    public bool lerpIn = true;
    public bool lerpOutRight;
    public bool lerpOutLeft;
    public float speed = 0.05f;

    private Transform panelTransform;
    // Start is called before the first frame update
    void Start()
    {
        panelTransform = gameObject.transform;
    }

    void FixedUpdate()
    {
        LerpPanelIn();
        LerpPanelOutRight();
        LerpPanelOutLeft();
    }

    void LerpPanelIn()
    {
        if (lerpIn)
        {
            // Each step covers the fraction speed of the remaining gap. At 0.05 a gap of 10
            // becomes 9.5, then 9.025, so the panel slows as it nears the target.
            panelTransform.position = Vector2.Lerp(gameObject.transform.position, middle.position, speed);
        }

        // lerpIn is cleared only when x exactly equals middle's x.
        if (panelTransform.position.x == middle.position.x)
        {
            lerpIn = false;
        }
    }

    void LerpPanelOutRight()
    {
        if (lerpOutRight)
        {
            panelTransform.position = Vector2.Lerp(panelTransform.position, right.position, speed);
        }

        if (panelTransform.position.x == middle.position.x)
        {
            lerpOutRight = false;
        }
    }

    void LerpPanelOutLeft()
    {
        if (lerpOutLeft)
        {
            panelTransform.position = Vector2.Lerp(panelTransform.position, left.position, speed);
        }

        if (panelTransform.position.x == middle.position.x)
        {
            lerpOutLeft = false;
        }
    }

}
