/// <summary>
/// A reward of one REWARD_ITEM_TYPE with a whole-number amount.
/// </summary>
public class C_RewardItem
{
	public REWARD_ITEM_TYPE Type;
	public long Num;
}
