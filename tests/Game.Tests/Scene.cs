using System;
using System.Reflection;
using UnityEngine;

// Builds scene objects in code, as a prefab would hold them, and runs the frame loop.
public static class Scene
{
	public static void Reset()
	{
		EngineLoop.Reset();
		AttributeChangeManager.attributeChangeSingleLineQueue.Clear();
		AttributeChangeManager.recentLandMark = null;
		foreach (string name in new string[] { "recentOnScreenGOListCount", "needToPopUpALine", "needToClear", "EndAnimationEvent" })
		{
			FieldInfo field = typeof(AttributeChangeManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		GameData.Instance = new GameData();
		LoadingManager.Instance = new LoadingManager();
		TutorialManager.Instance = new TutorialManager();
		PVPBattleManager.Instance = new PVPBattleManager();
	}

	// GameMain with its hidden wait panel and UIMain, their requests going to the test listener.
	public static UIMain MainScene(out GameObject waitPanel)
	{
		Reset();
		TestServer.Start();
		waitPanel = Make("Wait");
		waitPanel.SetActive(false);
		Add<GameMain>("GameMain").waitServerPanel = waitPanel;
		return Add<UIMain>("UIMain");
	}

	public static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	public static void Frames(int count, float deltaTime = 0.05f)
	{
		for (int i = 0; i < count; i++)
		{
			EngineLoop.RunFrame(deltaTime);
		}
	}

	// Fills each empty object field with a child named after the field, recursing into the game's own
	// components; a field of the owner's type gets the owner.
	public static void Wire(Component c, Component owner)
	{
		foreach (FieldInfo f in c.GetType().GetFields())
		{
			Type t = f.FieldType;
			if (f.GetValue(c) != null || !typeof(UnityEngine.Object).IsAssignableFrom(t))
			{
				continue;
			}
			GameObject go = owner != null && t.IsInstanceOfType(owner) ? null : Make(f.Name, c.gameObject);
			object v = go == null ? owner : t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : (object)go.AddComponent(t);
			f.SetValue(c, v);
			if (go != null && t.Assembly == c.GetType().Assembly)
			{
				Wire((Component)v, c);
			}
		}
	}
}
