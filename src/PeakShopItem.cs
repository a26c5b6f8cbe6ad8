/*
 * Displays one peak shop exchange: remaining exchanges, the target item, the required source items
 * with owned/needed counts, and a button state. ApplyInfo caches the info and grade, so Refresh
 * and OnServerConfirmed can redraw with the same data. A click sends the exchange request only
 * when ApplyInfo found the exchange possible. waitingForServerConfirmed ties the later server
 * reply to that click.
 */
using UnityEngine;

public class PeakShopItem : MonoBehaviour 
{
	public UILabel progressLabel;
	public GeneralItem[] rewardGeneralItems;
	public UILabel[] exchangeItemCountLabel;
	public GameObject claimRewardBtn;
	public GameObject notAchievedBtn;
	public GameObject claimedMark;//兑换次数达到0时显示
	public UILabel notAchievedLabel;
	
	public GameObject openTimeRoot;
	public SelfUpdateTimeLabel openTimeLabel;

	public UISprite exchangeBtnIcon;

	private bool isCanExchange;
	private C_PAShopInfo itemCache;
	private int gradeCache;

	public GameObject andIconObj;

	private bool waitingForServerConfirmed;

	public void ApplyInfo(C_PAShopInfo info,int grade)
	{
		itemCache = info;
		gradeCache = grade;
			
		// A totalTimes of -1 means unlimited exchanges. Otherwise 5 total with 2 used shows '3/5'.
		if(info.totalTimes == -1)//无限次兑换
		{
			progressLabel.text = "[ffd995]"+LSCManager.GetLS(LSInfo.剩余)+": [-]"+LSCManager.GetLS(LSInfo.无限);//对于无限次兑换的物品，并不需要显示次数
		}
		else
		{
			progressLabel.text = "[ffd995]"+LSCManager.GetLS(LSInfo.剩余)+": [-]"+(info.totalTimes-info.exchangeTimes).ToString()+"/"+info.totalTimes.ToString();
		}
		
		
		
		// Slot 0 holds the target item. Source item i goes into slot i+1, and its counts go into
		// exchangeItemCountLabel[i].
		if(rewardGeneralItems[0].gameObject != null)
		{
			rewardGeneralItems[0].ApplyInfo(info.targetItems[0]);
		}
		
		//兑换素材最低为一种
		if(info.sourceItems.Count < 2)
		{
			andIconObj.SetActive(false);
			rewardGeneralItems[2].gameObject.SetActive(false);
		}
		else
		{
			andIconObj.SetActive(true);
			rewardGeneralItems[2].gameObject.SetActive(true);
		}
		// Holding fewer of any source item than needed blocks the exchange. Sources beyond the
		// available slots are neither shown nor checked.
		bool isCanClaimReward = true;
		for(int i=0;i<rewardGeneralItems.Length;i++)
		{
			if(i<info.sourceItems.Count)
			{
				if(i+1<rewardGeneralItems.Length)//防止打开时有数据问题出现的非法兑换材料
				{
					rewardGeneralItems[i+1].ApplyInfo(info.sourceItems[i]);
					
					double ownNum = GameData.Instance.playerInfo.GetItemNum(info.sourceItems[i].ItemID);
					bool hasEnough = ownNum >= info.sourceItems[i].Num;
					
					exchangeItemCountLabel[i].text = ownNum+"/"+info.sourceItems[i].Num;
					
					if(!hasEnough)
					{
						isCanClaimReward = false;
					}
				}
			}
		}

		openTimeRoot.SetActive(false);
		
		// Button state is checked in this order: no exchanges left, then grade too low, then
		// materials short, else claimable. For example, gradeNeeded 3 at grade 2 shows the grade
		// notice even if the materials suffice.
		if(info.totalTimes != -1 && (info.totalTimes - info.exchangeTimes) < 1)
		{
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(false);
			claimedMark.SetActive(true);
			isCanExchange = false;
		}
		else if(info.gradeNeeded > grade)
		{
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(true);
			notAchievedLabel.text = HelperTools.GetPeakGradeName(info.gradeNeeded)+LSCManager.GetLS(LSInfo.需要);
			claimedMark.SetActive(false);
			isCanExchange = false;
		}
		else if(isCanClaimReward == false)
		{
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(true);
			notAchievedLabel.text = LSCManager.GetLS(LSInfo.数量不足);
			claimedMark.SetActive(false);
			isCanExchange = false;
		}
		else
		{
			claimRewardBtn.SetActive(true);
			notAchievedBtn.SetActive(false);
			claimedMark.SetActive(false);
			isCanExchange = true;
		}
	} 
	
	public void OnClaimRewardBtnClicked()
	{
		if(isCanExchange)//检查道具是否已经足够
		{
			waitingForServerConfirmed = true;
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SendPeakArenaExchange(itemCache.id);
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示),LSCManager.GetLS(LSInfo.兑换次数已用完));
		}
	}

	/// <summary>
	/// When this item sent the request, the use is counted locally before redrawing and the gained
	/// items pop up. Otherwise it only redraws, which refreshes the owned counts.
	/// </summary>
	public void OnServerConfirmed()
	{
		if(waitingForServerConfirmed)
		{
			waitingForServerConfirmed = false;
			itemCache.exchangeTimes++;
			ApplyInfo(itemCache,gradeCache);
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(itemCache.targetItems);
		}
		else
		{
			ApplyInfo(itemCache,gradeCache);
		}
	}

	/// <summary>
	/// Clears the flag so a later confirmation is not counted as this item's exchange.
	/// </summary>
	public void OnServerFailedConfirmed()
	{
		waitingForServerConfirmed = false;
	}

	public void Refresh()
	{
		ApplyInfo(itemCache,gradeCache);
	}
}
