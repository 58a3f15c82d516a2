/*
 * Scrolls the texture horizontally by scrollAmount per second. The offset is taken from total
 * Time.time, not added up step by step.
 */
using UnityEngine;

public class LevelSelectBackgroundScroll : MonoBehaviour
{
    public float scrollAmount;

    Renderer rend;

    private void Awake()
    {
        rend = gameObject.GetComponent<Renderer>();
    }

    void Update()
    {
        Vector2 offset = new Vector2(scrollAmount * Time.time, 0);
        rend.material.mainTextureOffset = offset;
    }
}
