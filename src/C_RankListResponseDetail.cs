/*
 * One rank list entry: server and player name, damage, rank, hit count and gender, with its reward
 * items wrapped in a RewardItemList.
 */
using System.Collections.Generic;

public class C_RankListResponseDetail
{
	public class RewardItemList
	{
		public List<C_RewardItem> Items = new List<C_RewardItem>();
	}

	public string serverName;
	public string playerName;
	public double damage;
	public int reborns;
	public int rank;
	public bool isMale;
	public int hitNum;
	public RewardItemList rewardItems = new RewardItemList();
}
