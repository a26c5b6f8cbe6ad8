using System.Collections.Generic;

public class C_PeakBattleResultResponse
{
	/// <summary>
	/// 1 when the player won.
	/// </summary>
	public int winner;
	public List<C_Item> rewards = new List<C_Item>();
	public int ptsNew;
	public int ptsChange;
	public List<C_PVPRetinueResponse> retinues = new List<C_PVPRetinueResponse>();
	public int br1Index;
	public string br1Value;
	/// <summary>
	/// A PeakBattleBR2Type value.
	/// </summary>
	public int br2Type;
}
