// Stand-in for NGUI's UIScrollView: dragging moves the content under a fixed clip window.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	private bool mPressed;
	private Vector3 mLastPointer;

	public void Press(bool pressed)
	{
		mPressed = pressed;
		mLastPointer = Input.mousePosition;
	}

	// Moves this object by the pointer's movement since the last press or drag (one screen pixel
	// is one unit of the parent's space) and shifts the panel's clip offset back, so the clip
	// window stays put while the content follows the pointer.
	public void Drag()
	{
		if (!mPressed)
		{
			return;
		}
		Vector3 delta = Input.mousePosition - mLastPointer;
		mLastPointer = Input.mousePosition;
		Vector3 oldPosition = transform.position;
		transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0f);
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector3 shift = transform.InverseTransformPoint(oldPosition);
			panel.clipOffset = new Vector2(panel.clipOffset.x + shift.x, panel.clipOffset.y + shift.y);
		}
	}
}
