/*
 * Logs a message whenever a collider enters this object's trigger.
 */
using UnityEngine;

public class LoopScript : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        Debug.Log("LOOP!");
    }
}
