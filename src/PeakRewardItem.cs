/*
 * Shows one peak arena milestone reward: its type title, progress as reachNum/totalNum such as
 * '3/5', up to two reward items with their got icons, and the claim button. OnGetRewardBtnClick
 * sends the claim only when progress is complete, and first records this item on the panel as
 * operatingRewardItem. ReceiveReward then marks the reward as got and updates the display.
 */
using UnityEngine;

public class PeakRewardItem : MonoBehaviour {

	public UILabel titleLabel;
	public UILabel CurPCTNum;
	public UIButton GetRewardBtn;
	public GameObject GetIcon1;
	public GameObject GetIcon2;
	public GeneralItem RewardItem1;
	public GeneralItem RewardItem2;
	public PeakArenaPanel peakArenaPanel;
	
	public C_PARewardInfo theReward;
	
	private int mRewardItemNum;
	private bool mIsFinish;
	


	public void Init (C_PARewardInfo rewardInfo, PeakArenaPanel thePanel)
	{
		theReward = rewardInfo;
		peakArenaPanel = thePanel;

		titleLabel.text = GetRewardTypeString(rewardInfo.type);

		// Only the first two rewards are displayed; further entries are ignored.
		mRewardItemNum = rewardInfo.rewards.Count;
		if(mRewardItemNum > 0)
		{
			RewardItem1.gameObject.SetActive(true);
			RewardItem1.ApplyInfo(rewardInfo.rewards[0]);
			GetIcon1.SetActive(rewardInfo.hasGot);
		}

		if(mRewardItemNum > 1)
		{
			RewardItem2.gameObject.SetActive(true);
			RewardItem2.ApplyInfo(rewardInfo.rewards[1]);
			GetIcon2.SetActive(rewardInfo.hasGot);
		}

		// The reward is complete once reachNum reaches totalNum. The button shows 'btn1' when
		// complete and 'btn2' otherwise, and is hidden once the reward is got.
		mIsFinish = rewardInfo.reachNum >= rewardInfo.totalNum;

		if(rewardInfo.hasGot)
		{
			GetRewardBtn.gameObject.SetActive(false);
		}
		else
		{
			GetRewardBtn.gameObject.SetActive(true);

			GetRewardBtn.normalSprite = mIsFinish ? "btn1" : "btn2";
		}

		CurPCTNum.text = rewardInfo.reachNum + "/" + rewardInfo.totalNum;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Types 1 to 3 map to localized titles; any other type shows its number.
	/// </summary>
	string GetRewardTypeString(int type)
	{
		switch(type)
		{
		case 1:
			return LSCManager.GetLS(LSInfo.胜利次数);
		case 2:
			return LSCManager.GetLS(LSInfo.挑战次数);
		case 3:
			return LSCManager.GetLS(LSInfo.积分达到);
		default:
			return type.ToString();
		}
	}
	public void OnGetRewardBtnClick()
	{
		if(mIsFinish)
		{
			peakArenaPanel.operatingRewardItem = this;
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SendPeakArenaGetReward(theReward.id);
		}
	}

	public void ReceiveReward()
	{
		theReward.hasGot = true;
		GetRewardBtn.gameObject.SetActive(false);
		// Got icons appear only for the slots Init filled.
		if(mRewardItemNum > 0)
		{
			GetIcon1.SetActive(true);
		}

		if(mRewardItemNum > 1)
		{
			GetIcon2.SetActive(true);
		}
	}
}
