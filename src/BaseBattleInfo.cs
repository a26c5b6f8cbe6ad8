/// <summary>
/// The ten base battle stats. The four main stats can grow past any fixed-size number, so they are
/// BigDecimal; the rates and their damages are double; the per-second values are long.
/// </summary>
public class BaseBattleInfo
{
	public BigDecimal battlePower;
	public BigDecimal HP;
	public BigDecimal damageAttack;
	public BigDecimal damageReduction;

	public double criticalRate;
	public double criticalDamage;
	public double parryRate;
	public double parryDamage;

	public long dps;
	public long hpps;

	/// <summary>
	/// Copies the ten stats only, so a BaseBattleInfo can hold a snapshot of a PlayerBattleInfo.
	/// </summary>
	public void CopyFrom(BaseBattleInfo targetInfo)
	{
		battlePower = targetInfo.battlePower;
		HP = targetInfo.HP;
		damageAttack = targetInfo.damageAttack;
		damageReduction = targetInfo.damageReduction;

		criticalRate = targetInfo.criticalRate;
		criticalDamage = targetInfo.criticalDamage;
		parryRate = targetInfo.parryRate;
		parryDamage = targetInfo.parryDamage;

		dps = targetInfo.dps;
		hpps = targetInfo.hpps;
	}
}
