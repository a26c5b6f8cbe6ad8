public class C_PlanesPVEInfo
{
	/// <summary>
	/// Id of the land cell the player stands on.
	/// </summary>
	public int playerPosID;
	public int SP;
}
