/// <summary>
/// Only arena battles win or lose points; battles against peak monsters do not.
/// </summary>
public enum PeakBattleType
{
	PeakArena,
	PeakMonster,
}

/// <summary>
/// Knows which kind of peak battle is being fought.
/// </summary>
public class PVPBattleManager
{
	public static PVPBattleManager Instance = new PVPBattleManager();

	public PeakBattleType battleType = PeakBattleType.PeakArena;
}
