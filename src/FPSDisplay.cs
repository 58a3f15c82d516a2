/*
 * Shows frame time and frame rate on screen. Update keeps an exponential average of the unscaled
 * frame time, so slow motion does not distort it. OnGUI draws the average in the top-left corner,
 * with text sized at 2% of the screen height.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
    float deltaTime = 0.0f;

    // Update is called once per frame
    void Update()
    {
        // Each frame moves the average 10% toward the latest frame time. For example, an average
        // of 0.020 and a 0.030 frame give 0.021.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
    }

     void OnGUI()
     {
         int width = Screen.width, height = Screen.height;
         GUIStyle style = new GUIStyle();
 
         Rect rect = new Rect(0, 0, width, height * 2 / 100);
         style.alignment = TextAnchor.UpperLeft;
         style.fontSize = height * 2 / 100;
         style.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
         float msec = deltaTime * 1000.0f;
         float fps = 1.0f / deltaTime;
         string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
         GUI.Label(rect, text, style);
     }
}
