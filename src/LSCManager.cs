using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The keys of the game's texts; each key's text is in Resources/Config/LS.txt.
/// </summary>
public enum LSInfo
{
	_0_存活__1_分,
	上升了,
	下降了,
	主角转生,
	你的FDD7940_远远低于对手_你可以在FDD794_1_来强化这项属性,
	兑换次数已用完,
	剩余,
	助攻,
	当前积分,
	总觉醒等级,
	恢复,
	战技,
	战斗力,
	抵抗,
	挑战次数,
	探索速度,
	提示,
	攻击,
	数量不足,
	无限,
	暴击伤害,
	暴击率,
	暴击等级,
	格挡减伤,
	格挡率,
	格挡等级,
	生命,
	神佑,
	秒伤,
	积分达到,
	稀有掉落,
	经验获取,
	胜利次数,
	装备共鸣,
	装备共鸣Lv_0_达成,
	装备升星,
	装备总共鸣,
	装备总星标,
	装备总辉映,
	装备星标Lv_0_达成,
	装备辉映,
	装备辉映Lv_0_达成,
	购买,
	购买成功,
	购买失败,
	购买取消,
	转,
	转生次数,
	还剩次数0_1,
	连击,
	金钱掉落,
	防御,
	随从共鸣,
	随从共鸣Lv_0_达成,
	随从升星,
	随从总共鸣,
	随从总星标,
	随从总资质,
	随从总辉映,
	随从星标Lv_0_达成,
	随从神格,
	随从觉醒,
	随从辉映,
	随从辉映Lv_0_达成,
	需要,
}

/// <summary>
/// The game's texts, read once from Resources/Config/LS.txt: one key a line, a tab, then its text.
/// </summary>
public static class LSCManager
{
	private static Dictionary<string, string> texts;

	/// <summary>
	/// A key missing from the file is a data fault: it is logged and the key's name is shown.
	/// </summary>
	public static string GetLS(LSInfo key)
	{
		if (texts == null)
		{
			LoadTexts();
		}
		string text;
		if (texts.TryGetValue(key.ToString(), out text))
		{
			return text;
		}
		Debug.LogError("LS.txt has no text for " + key);
		return key.ToString();
	}

	private static void LoadTexts()
	{
		texts = new Dictionary<string, string>();
		TextAsset textAsset = Resources.Load("Config/LS") as TextAsset;
		if (textAsset == null)
		{
			Debug.LogError("Resources/Config/LS.txt not found");
			return;
		}
		foreach (string line in textAsset.text.Split('\n'))
		{
			int tabIndex = line.IndexOf('\t');
			if (tabIndex > 0)
			{
				texts[line.Substring(0, tabIndex)] = line.Substring(tabIndex + 1).TrimEnd('\r');
			}
		}
	}
}
