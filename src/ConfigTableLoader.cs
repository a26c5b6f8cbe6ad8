using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads a client config table from Resources (GameDefine.ProtoPath + name): tab-separated text,
/// the first row holds the field names, each further row is one config. Columns are matched to the
/// public fields of T by name; columns with no such field are skipped.
/// </summary>
public class ConfigTableLoader
{
	/// <summary>
	/// Returns the rows keyed by the int field keyFieldName. A missing table logs an error and
	/// gives an empty dictionary. An empty cell leaves a number at its default and a string empty.
	/// </summary>
	public static Dictionary<int, T> Load<T>(string tableName, string keyFieldName) where T : new()
	{
		Dictionary<int, T> result = new Dictionary<int, T>();
		TextAsset textAsset = Resources.Load(GameDefine.ProtoPath + tableName) as TextAsset;
		if (textAsset == null)
		{
			Debug.LogError("Config table not found: " + GameDefine.ProtoPath + tableName);
			return result;
		}

		string[] lines = textAsset.text.Split('\n');
		FieldInfo[] fields = null;
		FieldInfo keyField = typeof(T).GetField(keyFieldName);
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].TrimEnd('\r');
			if (line.Trim().Length == 0)
			{
				continue;
			}
			string[] cells = line.Split('\t');
			if (fields == null)
			{
				fields = new FieldInfo[cells.Length];
				for (int j = 0; j < cells.Length; j++)
				{
					fields[j] = typeof(T).GetField(cells[j].Trim());
				}
				continue;
			}

			T row = new T();
			for (int j = 0; j < fields.Length; j++)
			{
				if (fields[j] == null)
				{
					continue;
				}
				string cell = j < cells.Length ? cells[j].Trim() : string.Empty;
				if (fields[j].FieldType == typeof(string))
				{
					fields[j].SetValue(row, cell);
				}
				else if (cell.Length > 0)
				{
					fields[j].SetValue(row, Convert.ChangeType(cell, fields[j].FieldType, CultureInfo.InvariantCulture));
				}
			}
			result[(int)keyField.GetValue(row)] = row;
		}
		return result;
	}
}
