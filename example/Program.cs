// The host: plays Unity's part for the start scene. Unity's scene files are not here, so the
// scene's objects are built in code as Unity would load them; then the frame loop runs and each
// line of standard input, "<object name> <message> [argument]", is sent with SendMessage as the
// engine, a button or an SDK callback would send it. Usage: Example <host> <port>
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Frame time and the frame bounds below decide how much game time each input line gets: at 0.05 s
/// a frame, 10 frames are 0.5 s and 400 frames are 20 s.
/// </summary>
public static class Program
{
	const float FrameTime = 0.05f;
	// A notice stays 0.5 s and fades 0.5 s; pop-ups fade in 0.2 s.
	const int MinFramesPerEvent = 10;
	/// <summary>
	/// Caps the frames run after one input line, so a notice that never clears cannot hold up the
	/// reading of input.
	/// </summary>
	const int MaxFramesPerEvent = 400;

	static GameObject theUIRoot;
	/// <summary>
	/// Parent of the notices on screen; RunUntilSettled stops only once it has no children.
	/// </summary>
	static GameObject theNoticeParent;
	/// <summary>
	/// Each label's text as last printed, so only changed labels are printed and labels no longer
	/// found are reported as hidden.
	/// </summary>
	static Dictionary<UILabel, string> shownLabels = new Dictionary<UILabel, string>();

	public static void Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Example <host> <port>");
			Environment.Exit(2);
		}
		GameDefine.HOST = args[0];
		// int.Parse throws on a port that is not a number, which ends the program before the scene
		// is built.
		GameDefine.PORT = int.Parse(args[1]);
		// The scene must exist before the first line is delivered, since Deliver looks objects up
		// by name.
		BuildStartScene();
		Debug.Log("Start scene loaded; game server " + GameDefine.HOST + ":" + GameDefine.PORT);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				// Delivering first and then running frames lets the message's effects, such as
				// queued notices, appear before the next line is read.
				Deliver(line);
				RunUntilSettled();
			}
			catch (Exception e)
			{
				// Unity logs a script's exception and goes on with the next frame.
				Debug.LogError(e);
			}
		}
	}

	static void Deliver(string line)
	{
		// At most three parts, so the argument keeps its inner spaces: "GameMain DL_LoginEvent a
		// b" gives "GameMain", "DL_LoginEvent" and "a b".
		string[] parts = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length < 2)
		{
			// A blank line gives no parts and is skipped silently; a lone word gets a warning.
			if (parts.Length == 1)
			{
				Debug.LogWarning("Expected: <object name> <message> [argument]");
			}
			return;
		}
		// GameObject.Find only finds active objects, so a hidden panel cannot be addressed.
		GameObject target = GameObject.Find(parts[0]);
		if (target == null)
		{
			Debug.LogWarning("No active object named " + parts[0]);
			return;
		}
		if (parts.Length == 3)
		{
			target.SendMessage(parts[1], parts[2]);
		}
		else
		{
			target.SendMessage(parts[1]);
		}
	}

	/// <summary>
	/// Runs frames until no notice is queued or on screen, printing each label that changes.
	/// </summary>
	static void RunUntilSettled()
	{
		for (int frame = 1; frame <= MaxFramesPerEvent; frame++)
		{
			EngineLoop.RunFrame(FrameTime);
			ShowChangedLabels();
			// The minimum holds even when nothing is queued, so every line runs at least 10 frames
			// (0.5 s).
			if (frame >= MinFramesPerEvent && AttributeChangeManager.attributeChangeSingleLineQueue.Count == 0 && theNoticeParent.transform.childCount == 0)
			{
				return;
			}
		}
	}

	static void ShowChangedLabels()
	{
		Dictionary<UILabel, string> nowShown = new Dictionary<UILabel, string>();
		// Passing false leaves out labels under inactive objects, so a panel being hidden shows up
		// as "(hidden)" for its labels.
		foreach (UILabel label in theUIRoot.GetComponentsInChildren<UILabel>(false))
		{
			string before;
			if (!shownLabels.TryGetValue(label, out before) || before != label.text)
			{
				Console.WriteLine("[" + LabelPath(label) + "] " + label.text);
			}
			nowShown[label] = label.text;
		}
		// Labels printed last time but missing from this scan were hidden or removed.
		foreach (UILabel label in shownLabels.Keys)
		{
			if (!nowShown.ContainsKey(label))
			{
				Console.WriteLine("[" + LabelPath(label) + "] (hidden)");
			}
		}
		shownLabels = nowShown;
	}

	static string LabelPath(UILabel label)
	{
		// Gives short paths such as "WaitServerPanel/Label"; it needs a parent, which every label
		// built by AddLabel has.
		return label.transform.parent.name + "/" + label.name;
	}

	static void BuildStartScene()
	{
		// Every label is built under this root so ShowChangedLabels reaches it.
		theUIRoot = new GameObject("UI Root");

		GameObject waitServerPanel = Make("WaitServerPanel", theUIRoot);
		AddLabel("Label", waitServerPanel, "Waiting for the server");
		waitServerPanel.SetActive(false);

		GameMain gameMain = new GameObject("GameMain").AddComponent<GameMain>();
		gameMain.waitServerPanel = waitServerPanel;
		gameMain.theAttributeChangeManager = BuildAttributeChangeManager();

		UIMain uiMain = Make("UIMain", theUIRoot).AddComponent<UIMain>();
		uiMain.theGeneralPopUpPanel = BuildGeneralPopUpPanel(uiMain.gameObject);
		uiMain.theBafflePlate = Make("BafflePlate", uiMain.gameObject);
		uiMain.theBafflePlate.SetActive(false);
		GameObject morePanel = Make("MoreBtnPanel", uiMain.gameObject);
		morePanel.AddComponent<UIPanel>();
		uiMain.theUIMainMoreBtn = morePanel.AddComponent<UIMainMoreBtn>();
		morePanel.SetActive(false);
		NavBtnClick mailBtn = Make("MailBtn", uiMain.gameObject).AddComponent<NavBtnClick>();
		mailBtn.playerSkillBtnNum = 4;

		// Each receiver object takes its type's name, so an input line can address it as
		// "DLReceiver".
		foreach (Type receiver in new Type[] { typeof(DLReceiver), typeof(DYReceiver), typeof(DTHAReceiver), typeof(ChuBaoReceiver) })
		{
			new GameObject(receiver.Name).AddComponent(receiver);
		}
	}

	static AttributeChangeManager BuildAttributeChangeManager()
	{
		AttributeChangeManager manager = Make("AttributeChangeManager", theUIRoot).AddComponent<AttributeChangeManager>();
		theNoticeParent = Make("Notices", manager.gameObject);
		manager.singlePropParent = theNoticeParent;
		// One hidden template per notice kind; only ItemNotice gets a GeneralItem slot.
		manager.theTemplate = MakeNoticeTemplate("TextNotice", manager.gameObject, false);
		manager.theTemplateForIconVersion = MakeNoticeTemplate("ItemNotice", manager.gameObject, true);
		manager.theTemplateForTriggerSkillInfo = MakeNoticeTemplate("SkillNotice", manager.gameObject, false);
		return manager;
	}

	static AttributeChangeSingleProp MakeNoticeTemplate(string name, GameObject parent, bool withItem)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<UIPanel>();
		AttributeChangeSingleProp prop = go.AddComponent<AttributeChangeSingleProp>();
		prop.contentLabel = AddLabel("ContentLabel", go, "");
		if (withItem)
		{
			GeneralItem item = Make("GeneralItem", go).AddComponent<GeneralItem>();
			item.iconSprite = Make("Icon", item.gameObject).AddComponent<UISprite>();
			item.countLabel = AddLabel("CountLabel", item.gameObject, "");
			prop.theGeneralItem = item;
		}
		// Templates stay inactive, so their labels are left out of the scan.
		go.SetActive(false);
		return prop;
	}

	static GeneralPopUpPanel BuildGeneralPopUpPanel(GameObject parent)
	{
		GameObject go = Make("GeneralPopUpPanel", parent);
		go.AddComponent<UIPanel>();
		GeneralPopUpPanel panel = go.AddComponent<GeneralPopUpPanel>();
		panel.titleLabel = AddLabel("TitleLabel", go, "");
		panel.contentLabel = AddLabel("ContentLabel", go, "");
		panel.cancelBtn = Make("CancelBtn", go);
		go.SetActive(false);
		return panel;
	}

	static GameObject Make(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	static UILabel AddLabel(string name, GameObject parent, string text)
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}
}
