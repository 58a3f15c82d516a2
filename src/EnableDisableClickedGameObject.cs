/*
 * Each click toggles the panel on or off, deciding which way from activeInHierarchy.
 */
using UnityEngine;

public class EnableDisableClickedGameObject : MonoBehaviour {

	public GameObject panel;
	bool panelEnabled;

	void Start () {

	}

	void OnMouseDown()
	{
		if (!panel.activeInHierarchy)
		{
			panel.SetActive(true);
			Debug.Log("Enable Game ObjecT");
		}

		else if (panel.activeInHierarchy)
		{
			panel.SetActive(false);
			Debug.Log("deactivate game object");
		}
	}
}
