// Stand-in for Unity's engine: box colliders and Physics.Linecast.
using System;

namespace UnityEngine
{
	/// A box in its transform's space (so it turns and scales with the transform).
	public class BoxCollider : Behaviour
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// The first box the segment enters, among the enabled box colliders on active objects
		/// whose layer is in layerMask. A box the segment starts inside is not hit, as in Unity.
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			for (int i = 0; i < GameObject.sceneObjects.Count; i++)
			{
				GameObject go = GameObject.sceneObjects[i];
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
				{
					continue;
				}
				for (int j = 0; j < go.components.Count; j++)
				{
					BoxCollider box = go.components[j] as BoxCollider;
					if ((object)box == null || !box.enabled)
					{
						continue;
					}
					float t = EntryFraction(go.transform.InverseTransformPoint(start), go.transform.InverseTransformPoint(end), box.center - box.size * 0.5f, box.center + box.size * 0.5f);
					if (t >= 0f && t < best)
					{
						best = t;
						hitInfo.point = Vector3.Lerp(start, end, t);
					}
				}
			}
			return best != float.MaxValue;
		}

		/// Where (0..1 along a..b) the segment enters the box min..max, or -1; slab by slab.
		static float EntryFraction(Vector3 a, Vector3 b, Vector3 min, Vector3 max)
		{
			float enter = 0f;
			float exit = 1f;
			float[] from = { a.x, a.y, a.z };
			float[] delta = { b.x - a.x, b.y - a.y, b.z - a.z };
			float[] lo = { Math.Min(min.x, max.x), Math.Min(min.y, max.y), Math.Min(min.z, max.z) };
			float[] hi = { Math.Max(min.x, max.x), Math.Max(min.y, max.y), Math.Max(min.z, max.z) };
			bool startsInside = true;
			for (int i = 0; i < 3; i++)
			{
				if (from[i] < lo[i] || from[i] > hi[i])
				{
					startsInside = false;
				}
				if (Math.Abs(delta[i]) < 1e-9f)
				{
					if (from[i] < lo[i] || from[i] > hi[i])
					{
						return -1f;
					}
					continue;
				}
				float t1 = (lo[i] - from[i]) / delta[i];
				float t2 = (hi[i] - from[i]) / delta[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			if (startsInside || enter > exit)
			{
				return -1f;
			}
			return enter;
		}
	}
}
