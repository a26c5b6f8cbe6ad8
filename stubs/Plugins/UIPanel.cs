// Stand-in for NGUI's UIPanel: the alpha and the clip region of the widgets below it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	// Centre x, y and size width, height, in the panel's local space; a zero size clips nothing.
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;

	// The clip region after scrolling: the base region moved by the clip offset.
	public Vector4 finalClipRegion
	{
		get
		{
			return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w);
		}
	}

	// x, y is the lower-left corner of the new clip region.
	public void SetRect(float x, float y, float width, float height)
	{
		baseClipRegion = new Vector4(x + width * 0.5f, y + height * 0.5f, width, height);
	}
}
