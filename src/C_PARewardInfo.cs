using System.Collections.Generic;

public class C_PARewardInfo
{
	public int id;
	/// <summary>
	/// 1 wins, 2 challenges, 3 points reached.
	/// </summary>
	public int type;
	public List<C_Item> rewards = new List<C_Item>();
	public bool hasGot;
	public int reachNum;
	public int totalNum;
}
