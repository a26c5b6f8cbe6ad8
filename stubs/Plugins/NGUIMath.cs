// Stand-in for NGUI's NGUIMath: the bounds of widget rectangles.
using UnityEngine;

public static class NGUIMath
{
	// Bounds of the widgets on content (and below it when considerChildren; inactive or disabled
	// ones too when considerInactive), in relativeTo's local space; empty at the origin if none.
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren)
	{
		UIWidget[] widgets = considerChildren ? content.gameObject.GetComponentsInChildren<UIWidget>(considerInactive) : new UIWidget[] { content.GetComponent<UIWidget>() };
		Bounds result = new Bounds(Vector3.zero, Vector3.zero);
		bool started = false;
		for (int i = 0; i < widgets.Length; i++)
		{
			if (widgets[i] != null && (considerInactive || (widgets[i].enabled && widgets[i].gameObject.activeInHierarchy)))
			{
				result = widgets[i].GetBoundsIn(relativeTo, result, started);
				started = true;
			}
		}
		return result;
	}
}
