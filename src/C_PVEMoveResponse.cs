public class C_PVEMoveResponse
{
	public int sp;
	/// <summary>
	/// The cell the player moved to.
	/// </summary>
	public C_Land landInfo;
}
