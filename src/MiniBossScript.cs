/*
 * When this object is destroyed, tells the multiball controller to start multiball and play its
 * banner.
 */
using UnityEngine;

public class MiniBossScript : MonoBehaviour
{
    public MulitBallControllerScript multiBallController;

    void OnDestroy()
    {
        multiBallController.startMultiBall = true;
        multiBallController.multiballAnimation = true;
    }
}
