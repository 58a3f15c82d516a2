using UnityEngine;

/// <summary>
/// Mirror of the left arrow: steps the index back and brings the new panel in from the left.
/// </summary>
public class LevelSelectArrowRight : MonoBehaviour
{
    public LevelSelectController levelSelectController;
    public LevelSelectBackgroundScroll levelSelectBackgroundScript;
    int indexOfLevel;
    int indexLength;

    // Start is called before the first frame update
    void Start()
    {
        // These values are never used outside Start.
        int[] indexArray = { 1, 2, 3, 4, 5, 6, 7, 8 };
        indexLength = indexArray.Length;
    }

    private void OnMouseDown()
    {
        RemoveCurrentPanel();
        levelSelectController.DecrementIndex();
        levelSelectController.InstantiatePanelLeft();

    }

    void RemoveCurrentPanel()
    {
        // Get ALL level select panels in the scene
        GameObject[] panels = GameObject.FindGameObjectsWithTag("LevelSelectPanel");


        // Change the position of all level select panels
        foreach (GameObject p in panels)
        {
            p.GetComponent<LevelSelectPanel>().lerpIn = false;
            p.GetComponent<LevelSelectPanel>().lerpOutRight = true;
            p.GetComponent<DestroyOverTime>().enabled = true;
            p.tag = "Untagged";

        }

    }
}
