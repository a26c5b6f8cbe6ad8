// Stand-in for Unity's engine: Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject gameObjectField;

		public GameObject gameObject
		{
			get { return gameObjectField; }
		}

		public Transform transform
		{
			get { return gameObjectField.transform; }
		}

		public override string name
		{
			get { return gameObjectField.name; }
			set { gameObjectField.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObjectField.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObjectField.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return gameObjectField.GetComponentsInChildren<T>(includeInactive);
		}

		public void SendMessage(string methodName)
		{
			gameObjectField.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObjectField.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		/// Disabled behaviours get no Start, Update or OnGUI.
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// Runs the routine up to its first yield now; the frame loop resumes it after the Updates.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineLoop.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// Position, rotation and scale relative to the parent; world values go through the parent chain.
	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform()
		{
		}

		/// Setting it keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parentField; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, parentField))
			{
				return;
			}
			for (Transform t = parent; (object)t != null; t = t.parentField)
			{
				if (ReferenceEquals(t, this))
				{
					Debug.LogError("Cannot make " + name + " a child of itself or of its own child");
					return;
				}
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			if ((object)parentField != null)
			{
				parentField.children.Remove(this);
			}
			parentField = parent;
			if ((object)parent != null)
			{
				parent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 parentScale = (object)parent != null ? parent.lossyScale : Vector3.one;
				localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
			}
			EngineLoop.WakeTree(gameObject);
		}

		static float Divide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public Vector3 position
		{
			get { return (object)parentField != null ? parentField.TransformPoint(localPosition) : localPosition; }
			set { localPosition = (object)parentField != null ? parentField.InverseTransformPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return (object)parentField != null ? parentField.rotation * localRotation : localRotation; }
			set { localRotation = (object)parentField != null ? Quaternion.Inverse(parentField.rotation) * value : value; }
		}

		public Vector3 lossyScale
		{
			get { return (object)parentField != null ? Vector3.Scale(parentField.lossyScale, localScale) : localScale; }
		}

		/// From this transform's space to world space.
		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, point);
			return (object)parentField != null ? parentField.TransformPoint(inParent) : inParent;
		}

		/// From world space to this transform's space (a zero scale axis gives 0).
		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 inParent = (object)parentField != null ? parentField.InverseTransformPoint(point) : point;
			Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
			return new Vector3(Divide(v.x, localScale.x), Divide(v.y, localScale.y), Divide(v.z, localScale.z));
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}
	}
}
