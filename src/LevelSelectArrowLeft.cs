using UnityEngine;

public class LevelSelectArrowLeft : MonoBehaviour
{
    public LevelSelectController levelSelectController;
    public LevelSelectBackgroundScroll levelSelectBackgroundScript;
    public GameObject newLevelSelectPanel;
    public Transform rightTransform;
    private int indexOfLevel;
    private int indexLength;
    private MainSFXControllerScript mainSFXScript;
    // Start is called before the first frame update
    void Start()
    {
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();

        // Resets time scale here, since a pause can leave it at 0 when returning to this screen.
        Time.timeScale = 1; // Can't pause level select
    }

    /// <summary>
    /// Order matters: old panels are untagged before the new one spawns, so the new panel is not
    /// sent out.
    /// </summary>
    private void OnMouseDown()
    {
        RemoveCurrentPanel();
        levelSelectController.IncrementIndex();
        levelSelectController.InstantiatePanelRight();

    }

    void RemoveCurrentPanel()
    {
        // Get ALL level select panels in the scene
        GameObject[] panels = GameObject.FindGameObjectsWithTag("LevelSelectPanel");


        // Change the position of all level select panels
        foreach (GameObject p in panels)
        {
            p.GetComponent<LevelSelectPanel>().lerpIn = false;
            p.GetComponent<LevelSelectPanel>().lerpOutLeft = true;
            p.GetComponent<DestroyOverTime>().enabled = true;
            // Untagging keeps outgoing panels out of the next click's search.
            p.tag = "Untagged";

        }
    }

    public void ButtonClicked()
    {
        Debug.Log("Resume Clicked");
    }
}
