using System.Collections.Generic;

public class ItemConfigManager
{
	public class ItemConfig
	{
		public int id;
		public string name;
		public string icon;
	}

	private static Dictionary<int, ItemConfig> itemConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static ItemConfig GetItemConfig(int id)
	{
		if (itemConfigDic == null)
		{
			itemConfigDic = ConfigTableLoader.Load<ItemConfig>("ItemConfig", "id");
		}
		ItemConfig config;
		itemConfigDic.TryGetValue(id, out config);
		return config;
	}
}
