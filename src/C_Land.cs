public class C_Land
{
	public int id;
	public int landType;
	/// <summary>
	/// 0 for no building.
	/// </summary>
	public int buildingType;
	/// <summary>
	/// Set on the client: -1 not yet processed, 0 a building starts here, 1 covered by a building,
	/// 2 no building.
	/// </summary>
	public int buildingRootState = -1;
	/// <summary>
	/// Null when no boss stands on the cell.
	/// </summary>
	public C_LandBoss monsterInfo;
}
