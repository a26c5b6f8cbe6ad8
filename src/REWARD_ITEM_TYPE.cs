/// <summary>
/// Starts at 1, so a reward whose type was never set matches neither.
/// </summary>
public enum REWARD_ITEM_TYPE
{
	WarriorGold = 1,
	PeakGold = 2,
}
