/*
 * Holds the index of the level panel on the level-select screen and spawns the panel at that index
 * under the right or left anchor, playing a sound each time. The arrow scripts pair IncrementIndex
 * with InstantiatePanelRight and DecrementIndex with InstantiatePanelLeft, changing the index
 * first so the new panel matches it. Start shows the panel at the current index, which must be
 * below the array length.
 */
using UnityEngine;

public class LevelSelectController : MonoBehaviour
{
    public GameObject[] newLevelSelectPanels;
    public Transform leftTransform;
    public Transform rightTransform;

    public int indexOfLevel;
    public int indexLength;

    private MainSFXControllerScript mainSFXScript;

    // Start is called before the first frame update
    void Start()
    {
        indexLength = newLevelSelectPanels.Length;

        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();

        InstantiatePanelRight();
    }

    public void InstantiatePanelRight()
    {
        Instantiate(newLevelSelectPanels[indexOfLevel], rightTransform);
        mainSFXScript.audioClips[0].Play();

    }

    public void InstantiatePanelLeft()
    {
        Instantiate(newLevelSelectPanels[indexOfLevel], leftTransform);
        mainSFXScript.audioClips[0].Play();

    }

    public void DecrementIndex()
    {
        if (indexOfLevel > 0)
        {
            // Wraps around: with 4 panels, index 0 becomes 3.
            indexOfLevel--;
        }
        else
        {
            indexOfLevel = indexLength - 1;
        }
    }

    public void IncrementIndex()
    {
        if (indexOfLevel < (indexLength - 1))
        {
            // With 4 panels, index 3 wraps back to 0.
            indexOfLevel++;
        }
        else
        {
            indexOfLevel = 0;
        }
    }
}
