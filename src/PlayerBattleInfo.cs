/// <summary>
/// The player's base stats plus the special rates and levels that only the player has.
/// </summary>
public class PlayerBattleInfo : BaseBattleInfo
{
	public float extraCriticalRate;
	public float extraParryRate;
	public double goldDropRateUp;
	public double expDropRateUp;
	public double MFRateUp;
	public double exploreUp;
	public int multiStrikeLevel;
	public int assistantAttackLevel;
	public int blessingLevel;
	public int resistanceLevel;
	public int activeSkillPercentageUp;
}
