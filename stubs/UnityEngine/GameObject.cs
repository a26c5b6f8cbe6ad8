// Stand-in for Unity's engine: GameObject (components, activity, lookup, messages).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		/// Every live object of the scene, in creation order (prefab assets are not in it).
		internal static List<GameObject> sceneObjects = new List<GameObject>();

		internal List<Component> components = new List<Component>();
		internal bool activeSelfField = true;
		internal bool inScene;
		internal bool keptOnLoad;
		Transform mTransform;

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			mTransform = new Transform();
			mTransform.gameObjectField = this;
			components.Add(mTransform);
			if (inScene)
			{
				sceneObjects.Add(this);
			}
		}

		public Transform transform
		{
			get { return mTransform; }
		}

		/// The object itself, as on a component.
		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfField; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = mTransform.parentField;
				return activeSelfField && ((object)parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfField == value)
			{
				return;
			}
			activeSelfField = value;
			if (value)
			{
				EngineLoop.WakeTree(this);
			}
			else
			{
				EngineLoop.StopInactiveCoroutines();
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = AddComponentUnwoken(componentType);
			if (inScene && activeInHierarchy)
			{
				EngineLoop.Awaken(c);
			}
			return c;
		}

		internal Component AddComponentUnwoken(Type componentType)
		{
			if (componentType == typeof(Transform))
			{
				return mTransform;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObjectField = this;
			components.Add(c);
			return c;
		}

		/// Finds a component of that class, of a subclass or implementing that interface.
		public T GetComponent<T>()
		{
			for (int i = 0; i < components.Count; i++)
			{
				if (components[i] is T)
				{
					return (T)(object)components[i];
				}
			}
			return default(T);
		}

		/// This object first, then its children depth first; active objects only.
		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>(false);
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectInChildren(found, includeInactive);
			return found.ToArray();
		}

		void CollectInChildren<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				return;
			}
			for (int i = 0; i < components.Count; i++)
			{
				if (components[i] is T)
				{
					found.Add((T)(object)components[i]);
				}
			}
			for (int i = 0; i < mTransform.children.Count; i++)
			{
				mTransform.children[i].gameObject.CollectInChildren(found, includeInactive);
			}
		}

		/// The first active object of the scene with that name, or null.
		public static GameObject Find(string name)
		{
			for (int i = 0; i < sceneObjects.Count; i++)
			{
				GameObject go = sceneObjects[i];
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Deliver(methodName, null, false);
		}

		/// Calls the method (public or private) on every component of this active object that has
		/// one; a method without parameter is called without the value.
		public void SendMessage(string methodName, object value)
		{
			Deliver(methodName, value, true);
		}

		void Deliver(string methodName, object value, bool hasValue)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			Component[] targets = components.ToArray();
			for (int i = 0; i < targets.Length; i++)
			{
				if (targets[i].destroyed)
				{
					continue;
				}
				MethodInfo withArg = EngineLoop.FindMethod(targets[i].GetType(), methodName, 1);
				MethodInfo noArg = EngineLoop.FindMethod(targets[i].GetType(), methodName, 0);
				if (withArg != null && (hasValue || noArg == null))
				{
					EngineLoop.Call(targets[i], withArg, new object[] { value });
				}
				else if (noArg != null)
				{
					EngineLoop.Call(targets[i], noArg, null);
				}
			}
		}
	}
}
