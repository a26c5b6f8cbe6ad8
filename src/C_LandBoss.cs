/// <summary>
/// The boss on a land cell, given only by its boss id.
/// </summary>
public class C_LandBoss
{
	public int bossID;
}
