using System.Collections.Generic;

public class PeakMonsterConfigManager
{
	public class PeakMonsterConfig
	{
		public int id;
		public string portrait;
	}

	private static Dictionary<int, PeakMonsterConfig> peakMonsterConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static PeakMonsterConfig GetPeakMonsterConfig(int id)
	{
		if (peakMonsterConfigDic == null)
		{
			peakMonsterConfigDic = ConfigTableLoader.Load<PeakMonsterConfig>("PeakMonsterConfig", "id");
		}
		PeakMonsterConfig config;
		peakMonsterConfigDic.TryGetValue(id, out config);
		return config;
	}
}
