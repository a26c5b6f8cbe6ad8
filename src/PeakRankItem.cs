/*
 * Fills one row of the peak ranking list from a C_RankListResponseDetail. It shows the server and
 * player name (green for the local player, yellow for others), the score, reborn count and a
 * portrait by gender. It also sets a border chosen by hitNum, the rank badge and the two reward
 * amounts.
 */
using UnityEngine;
using System;

public class PeakRankItem : MonoBehaviour 
{
	public UILabel	Name;
	public UILabel	Points;

	public GameObject reward1Root;
	public GameObject reward2Root;
	public UILabel  Reward1;
	public UILabel Reward2;
	
	public UILabel Level;
	public UILabel RankNum;
	
	public UISprite RankIcon;
	public UISprite Icon;
	public UISprite Border;
	public void Init(C_RankListResponseDetail detail,bool isSelf)
	{
		Name.text = detail.serverName+". "+detail.playerName;
		if(isSelf)//是自己
		{
			Name.color = Color.green;
		}
		else//非自己
		{
			Name.color = Color.yellow;
		}
		// The damage value is shown truncated to an int.
		Points.text = ((int)detail.damage).ToString();
		Level.text =  detail.reborns + " "+LSCManager.GetLS(LSInfo.转);
		RankNum.text = detail.rank.ToString();
		
		Icon.spriteName = detail.isMale == true ? "MalePortrait" : "FemalePortrait";
		// A hitNum of 3 gives 'ItemBack3'; 0 or less gives plain 'ItemBack'.
		Border.spriteName ="ItemBack" + (detail.hitNum<=0?string.Empty:detail.hitNum.ToString());
		Border.MakePixelPerfect();
		//排名
		if(detail.rank<4)
		{
			// Ranks below 4 show only the sprite 'icon' plus the rank, such as 'icon2'. Other
			// ranks keep the number over 'icon4'.
			RankNum.text=string.Empty;
			RankIcon.spriteName = "icon"+detail.rank;
		}
		else
		{
			RankNum.text=detail.rank.ToString();
			RankIcon.spriteName = "icon4";
		}

		// If several items of one type are present, the last one's count is shown. This method
		// only turns reward roots off, never back on.
		bool hasReward1 = false;
		bool hasReward2 = false;
		foreach(C_RewardItem e in detail.rewardItems.Items)
		{
			if(e.Type == REWARD_ITEM_TYPE.WarriorGold)//战货
			{
				hasReward1 = true;
				Reward1.text = e.Num.ToString();
			}
			else if(e.Type == REWARD_ITEM_TYPE.PeakGold)//巅峰勋章
			{
				hasReward2 = true;
				Reward2.text = e.Num.ToString();
			}

		}
		
		if(!hasReward1)
			reward1Root.SetActive(false);
		if(!hasReward2)
			reward2Root.SetActive(false);
		
	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
