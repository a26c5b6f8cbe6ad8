using System.Collections.Generic;

public class BossConfigManager
{
	public class BossConfig
	{
		public int id;
		public string name;
		public string portrait;
	}

	private static Dictionary<int, BossConfig> bossConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static BossConfig GetBossConfig(int id)
	{
		if (bossConfigDic == null)
		{
			bossConfigDic = ConfigTableLoader.Load<BossConfig>("BossConfig", "id");
		}
		BossConfig config;
		bossConfigDic.TryGetValue(id, out config);
		return config;
	}
}
