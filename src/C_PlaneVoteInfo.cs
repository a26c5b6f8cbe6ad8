using System.Collections.Generic;

/// <summary>
/// One plane that can be voted for.
/// </summary>
public class C_PlaneVoteInfo
{
	public int planeID;
	public string planeName;
	/// <summary>
	/// 1 individual, 2 cross-server.
	/// </summary>
	public int planeType;
	public int votes;
	public bool guildTarget;
	public int planesSqure;
	public string mainEnemy;
	/// <summary>
	/// Boss id of the guard.
	/// </summary>
	public int guardEnemy;
	public List<C_Item> itemList = new List<C_Item>();
}
