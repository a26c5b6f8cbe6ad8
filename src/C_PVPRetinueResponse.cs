public class C_PVPRetinueResponse
{
	public int index;
	public int retinueId;
	/// <summary>
	/// 1 for a retinue, 2 for a peak monster.
	/// </summary>
	public int type;
}
