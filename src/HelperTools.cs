using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

public static class HelperTools
{
	private static readonly string[] firstUnitNames = { "", "K", "M", "B", "T" };

	public static string TranslateLongToGString(long value)
	{
		return TranslateToGString(new BigInteger(value));
	}

	public static string TranslateDoubleToGString(double value)
	{
		return TranslateToGString(new BigInteger(Math.Round(value, MidpointRounding.AwayFromZero)));
	}

	public static string TranslateBigDecimalToGString(BigDecimal value)
	{
		return TranslateToGString(BigDecimal.Round(value, RoundingStrategy.AwayFromZero));
	}

	/// <summary>
	/// The one rule for numbers on screen. The value is first rounded to a whole number (halves away
	/// from zero). Below 100000 (in size) all its digits are shown: 99999 -> "99999". From 100000 up
	/// only its first four digits are kept, the rest cut off, with the point after the highest group
	/// of three digits, trailing zeros after the point dropped, and the unit of that group: K, M, B,
	/// T, then aa, ab, ... zz, baa, ... for each further thousand. 123456 -> "123.4K",
	/// 1234567 -> "1.234M", 100000 -> "100K", -2500000 -> "-2.5M", 10^15 -> "1aa".
	/// </summary>
	private static string TranslateToGString(BigInteger value)
	{
		if (BigInteger.Abs(value) < 100000)
		{
			return value.ToString();
		}
		string digits = BigInteger.Abs(value).ToString();
		int unitIndex = (digits.Length - 1) / 3;
		int integerDigitCount = digits.Length - unitIndex * 3;
		string fraction = digits.Substring(integerDigitCount, 4 - integerDigitCount).TrimEnd('0');
		return (value.Sign < 0 ? "-" : string.Empty) + digits.Substring(0, integerDigitCount) + (fraction.Length > 0 ? "." + fraction : string.Empty) + GetUnitName(unitIndex);
	}

	private static string GetUnitName(int unitIndex)
	{
		if (unitIndex < firstUnitNames.Length)
		{
			return firstUnitNames[unitIndex];
		}
		int letterIndex = unitIndex - firstUnitNames.Length;
		string unitName = string.Empty;
		do
		{
			unitName = (char)('a' + letterIndex % 26) + unitName;
			letterIndex /= 26;
		}
		while (letterIndex > 0);
		return unitName.Length < 2 ? "a" + unitName : unitName;
	}

	public static bool CheckFunctionUnlocked(int functionID)
	{
		List<int> unlockedFunctionIds = GameData.Instance.playerInfo.unlockedFunctionIds;
		return unlockedFunctionIds != null && unlockedFunctionIds.Contains(functionID);
	}

	public static GameObject NewHero(string heroName)
	{
		return NewFromResources(GameDefine.HeroModelPath + heroName);
	}

	public static GameObject NewUI(string uiName)
	{
		return NewFromResources(GameDefine.UIPrefabPath + uiName);
	}

	private static GameObject NewFromResources(string path)
	{
		UnityEngine.Object prefab = Resources.Load(path);
		if (prefab == null)
		{
			Debug.LogError("No prefab at Resources/" + path);
			return null;
		}
		return UnityEngine.Object.Instantiate(prefab) as GameObject;
	}

	public static string GetPeakGradeName(int grade)
	{
		return PeakConfigManager.GetPeakGradeConfig(grade).name;
	}
}
