// Stand-in for Unity's engine: Resources, TextAsset and Application (data path, level loading).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		string mText;

		public TextAsset(string text)
		{
			mText = text;
		}

		public string text
		{
			get { return mText; }
		}
	}

	/// Load looks in order at: the assets the host added, Assets/Resources/<path>.txt (a
	/// TextAsset), Assets/Resources/<path>.prefab (a placeholder prefab: one component type name
	/// per line for its root object). Loaded assets are cached per path.
	public static class Resources
	{
		static Dictionary<string, Object> hostAssets = new Dictionary<string, Object>();
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

		/// As Unity's import would: Load(path) returns this asset.
		public static void HostAdd(string path, Object asset)
		{
			hostAssets[path] = asset;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		public static Object Load(string path)
		{
			Object asset;
			if (hostAssets.TryGetValue(path, out asset) || loaded.TryGetValue(path, out asset))
			{
				return asset;
			}
			string file = Path.Combine(Application.dataPath, "Resources", path);
			if (File.Exists(file + ".txt"))
			{
				asset = new TextAsset(File.ReadAllText(file + ".txt"));
			}
			else if (File.Exists(file + ".prefab"))
			{
				asset = LoadPrefab(file + ".prefab");
			}
			else
			{
				return null;
			}
			asset.name = Path.GetFileName(path);
			loaded[path] = asset;
			return asset;
		}

		/// The prefab is kept out of the scene: it gets no Awake or Update, and Find does not see it.
		static GameObject LoadPrefab(string file)
		{
			GameObject prefab = new GameObject(Path.GetFileNameWithoutExtension(file), false);
			string[] lines = File.ReadAllLines(file);
			for (int i = 0; i < lines.Length; i++)
			{
				string typeName = lines[i].Trim();
				if (typeName.Length == 0)
				{
					continue;
				}
				Type type = FindComponentType(typeName);
				if (type == null)
				{
					Debug.LogError("Prefab " + file + " names an unknown component type: " + typeName);
					continue;
				}
				prefab.AddComponent(type);
			}
			return prefab;
		}

		/// By full or short name, across the loaded assemblies and the game's two script assemblies.
		static Type FindComponentType(string typeName)
		{
			Type found;
			if (typesByName.TryGetValue(typeName, out found))
			{
				return found;
			}
			string[] scriptAssemblies = { "Assembly-CSharp", "Assembly-CSharp-firstpass" };
			for (int i = 0; i < scriptAssemblies.Length; i++)
			{
				try
				{
					Assembly.Load(new AssemblyName(scriptAssemblies[i]));
				}
				catch (IOException)
				{
				}
			}
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			for (int i = 0; i < assemblies.Length && found == null; i++)
			{
				Type[] types;
				try
				{
					types = assemblies[i].GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				for (int j = 0; j < types.Length; j++)
				{
					Type t = types[j];
					if (t != null && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && (t.FullName == typeName || t.Name == typeName))
					{
						found = t;
						break;
					}
				}
			}
			if (found != null)
			{
				typesByName[typeName] = found;
			}
			return found;
		}

		internal static void Reset()
		{
			hostAssets.Clear();
			loaded.Clear();
		}
	}

	public static class Application
	{
		static Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static List<KeyValuePair<string, AsyncOperation>> pendingLoads = new List<KeyValuePair<string, AsyncOperation>>();

		/// The Assets folder beside the running program.
		public static string dataPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Assets"); }
		}

		/// Unity's scene files are not here: the host registers code that builds a scene's objects.
		public static void HostScene(string name, Action build)
		{
			sceneBuilders[name] = build;
		}

		/// At the end of the current frame (or of the next RunFrame when called between frames)
		/// every root object not kept by DontDestroyOnLoad is destroyed, the scene's builder runs
		/// and the operation is done; a coroutine yielding it resumes the frame after.
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation();
			pendingLoads.Add(new KeyValuePair<string, AsyncOperation>(name, operation));
			return operation;
		}

		internal static void RunPendingLoads()
		{
			KeyValuePair<string, AsyncOperation>[] loads = pendingLoads.ToArray();
			pendingLoads.Clear();
			for (int i = 0; i < loads.Length; i++)
			{
				GameObject[] all = GameObject.sceneObjects.ToArray();
				for (int j = 0; j < all.Length; j++)
				{
					if ((object)all[j].transform.parentField == null && !all[j].keptOnLoad)
					{
						EngineLoop.DestroyNow(all[j]);
					}
				}
				Action build;
				if (sceneBuilders.TryGetValue(loads[i].Key, out build))
				{
					build();
				}
				else
				{
					Debug.LogWarning("No scene builder registered for level '" + loads[i].Key + "': it is empty");
				}
				loads[i].Value.isDone = true;
			}
		}

		internal static void Reset()
		{
			sceneBuilders.Clear();
			pendingLoads.Clear();
		}
	}
}
