using System.Collections.Generic;

public class PlaneConfigManager
{
	/// <summary>
	/// width and height are in map cells.
	/// </summary>
	public class PlaneBuildingConfig
	{
		public int id;
		public string description;
		public string icon;
		public int width;
		public int height;
	}

	/// <summary>
	/// Keyed by the land type of a map cell.
	/// </summary>
	public class PlanePuzzleConfig
	{
		public int id;
		public string icon;
	}

	private static Dictionary<int, PlaneBuildingConfig> planeBuildingConfigDic;
	private static Dictionary<int, PlanePuzzleConfig> planePuzzleConfigDic;

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static PlaneBuildingConfig GetPlaneBuildingConfig(int id)
	{
		if (planeBuildingConfigDic == null)
		{
			planeBuildingConfigDic = ConfigTableLoader.Load<PlaneBuildingConfig>("PlaneBuildingConfig", "id");
		}
		PlaneBuildingConfig config;
		planeBuildingConfigDic.TryGetValue(id, out config);
		return config;
	}

	/// <summary>
	/// Returns null for an id the table does not hold.
	/// </summary>
	public static PlanePuzzleConfig GetPlanePuzzleConfig(int id)
	{
		if (planePuzzleConfigDic == null)
		{
			planePuzzleConfigDic = ConfigTableLoader.Load<PlanePuzzleConfig>("PlanePuzzleConfig", "id");
		}
		PlanePuzzleConfig config;
		planePuzzleConfigDic.TryGetValue(id, out config);
		return config;
	}
}
