// Stand-in for NGUI's UIWidget: a rectangle of width by height centred on its object.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
	public Color color = Color.white;

	// False when the rectangle lies wholly outside the clip region of the nearest UIPanel above
	// (or on) this object; a panel without a clip size clips nothing.
	public bool isVisible
	{
		get
		{
			UIPanel panel = null;
			for (Transform t = transform; t != null && panel == null; t = t.parent)
			{
				panel = t.GetComponent<UIPanel>();
			}
			if (panel == null || panel.baseClipRegion.z <= 0f || panel.baseClipRegion.w <= 0f)
			{
				return true;
			}
			Bounds rect = GetBoundsIn(panel.transform, new Bounds(), false);
			Vector4 clip = panel.finalClipRegion;
			return rect.max.x > clip.x - clip.z * 0.5f && rect.min.x < clip.x + clip.z * 0.5f
				&& rect.max.y > clip.y - clip.w * 0.5f && rect.min.y < clip.y + clip.w * 0.5f;
		}
	}

	// The rectangle's corners in relativeTo's local space, added to soFar when started is true.
	internal Bounds GetBoundsIn(Transform relativeTo, Bounds soFar, bool started)
	{
		for (int i = 0; i < 4; i++)
		{
			Vector3 corner = new Vector3((i % 2 == 0 ? -0.5f : 0.5f) * width, (i < 2 ? -0.5f : 0.5f) * height, 0f);
			Vector3 p = relativeTo.InverseTransformPoint(transform.TransformPoint(corner));
			if (started)
			{
				soFar.Encapsulate(p);
			}
			else
			{
				soFar = new Bounds(p, Vector3.zero);
				started = true;
			}
		}
		return soFar;
	}
}
