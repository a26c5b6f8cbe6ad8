/// <summary>
/// The player's data as the server last sent it.
/// </summary>
public class GameData
{
	public static GameData Instance = new GameData();

	public C_PlayerInfo playerInfo = new C_PlayerInfo();
}
