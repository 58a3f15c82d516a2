/*
 * While the mouse button is held on this object, it follows the cursor in world space every frame.
 */
using UnityEngine;

public class DraggingItems : MonoBehaviour
{
	public bool clickedOn;
	

	void Update()
	{
		if (clickedOn)
		{
			Dragging();
		}

	}
	private void Dragging()
	{
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Setting z to zero keeps the object on the 2D plane instead of at the camera's depth.
		mousePos.z = 0;
		this.transform.position = mousePos;
	}

	private void OnMouseDown()
	{
		clickedOn = true;
	}

	private void OnMouseUp()
	{
		clickedOn = false;
	}
}
