using System.Collections.Generic;

public class RetinueConfigManger
{
	public class RetinueConfig
	{
		public int id;
		public string portrait;
	}

	private static Dictionary<int, RetinueConfig> retinueConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static RetinueConfig GetRetinueConfig(int id)
	{
		if (retinueConfigDic == null)
		{
			retinueConfigDic = ConfigTableLoader.Load<RetinueConfig>("RetinueConfig", "id");
		}
		RetinueConfig config;
		retinueConfigDic.TryGetValue(id, out config);
		return config;
	}
}
