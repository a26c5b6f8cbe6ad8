using System.Collections.Generic;

public enum PeakBuffType
{
	Buff,
	DeBuff,
	Debuff2,
}

public class PeakConfigManager
{
	public class PeakBuffConfig
	{
		public int id;
		public string name;
		/// <summary>
		/// A PeakBuffType value, kept as int because callers compare it with (int)PeakBuffType.
		/// </summary>
		public int type;
		public string icon;
	}

	public class PeakGradeConfig
	{
		public int grade;
		public string name;
	}

	private static Dictionary<int, PeakBuffConfig> peakBuffConfigDic;
	private static Dictionary<int, PeakGradeConfig> peakGradeConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static PeakBuffConfig GetPeakBuffConfig(int id)
	{
		if (peakBuffConfigDic == null)
		{
			peakBuffConfigDic = ConfigTableLoader.Load<PeakBuffConfig>("PeakBuffConfig", "id");
		}
		PeakBuffConfig config;
		peakBuffConfigDic.TryGetValue(id, out config);
		return config;
	}

	/// <summary>
	/// Returns null for a grade the table does not hold.
	/// </summary>
	public static PeakGradeConfig GetPeakGradeConfig(int grade)
	{
		if (peakGradeConfigDic == null)
		{
			peakGradeConfigDic = ConfigTableLoader.Load<PeakGradeConfig>("PeakGradeConfig", "grade");
		}
		PeakGradeConfig config;
		peakGradeConfigDic.TryGetValue(grade, out config);
		return config;
	}
}
