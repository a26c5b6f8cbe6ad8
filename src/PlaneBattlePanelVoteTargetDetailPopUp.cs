/*
 * Detail pop-up for one plane, combining that plane's entry with round data held by the vote root.
 * A list prop hides the list and calls PopUp, and Refresh redraws when new round data holds the
 * same plane ID. The vote button confirms, then shows the wait panel and sends the vote. Closing
 * shows the list again.
 */
using System;
using UnityEngine;

public class PlaneBattlePanelVoteTargetDetailPopUp : UIBasePopUpPanel {

	public UILabel voteValueLabel;
	public UILabel recentVoteCountLabel;
	public SelfUpdateTimeLabel restTimeLabel;


	public UILabel planeNameLabel;
	public GameObject planeIndividualGO;
	public GameObject planeCrossGO;
	public UISprite planeIcon;
	public GameObject guildMasterAlreadyVotedMark;
	public UILabel planeSizeLabel;
	public UILabel mainTargetLabel;
	public UILabel bossNameLabel;
	public GeneralItem[] productSprite;

	public GameObject voteBtnNormal;
	public GameObject voteBtnGray;

	private C_PlaneVoteInfo infoCache;

	public void PopUp(C_PlaneVoteInfo inputInfo)
	{
		gameObject.SetActive(true);
		PlayPopUpAnimation();
		ApplyInfo(inputInfo);
	}

	/// <summary>
	/// Round data comes from the vote root, so its ApplyInfo must have run; plane type 1 or 2 shows
	/// one marker each, any other value hides both.
	/// </summary>
	private void ApplyInfo(C_PlaneVoteInfo inputInfo)
	{
		Debug.LogError("inputinfo " + (inputInfo.planeID) + " inputinfo.itemListCount " + (inputInfo.itemList.Count) + " votes = " + (inputInfo.votes) );
		infoCache = inputInfo;
		C_PlanesVote planesVoteInfo = UIMain.Instance.thePlaneBattlePanel.voteRoot.planesVoteInfo;
		Debug.LogError(" haveVoted = " + (planesVoteInfo.haveVoted) );
		voteValueLabel.text = planesVoteInfo.voteValue.ToString();
		recentVoteCountLabel.text = inputInfo.votes.ToString();
		restTimeLabel.Init(planesVoteInfo.endTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
		planeNameLabel.text = inputInfo.planeName;
		planeIndividualGO.SetActive(inputInfo.planeType == 1);
		planeCrossGO.SetActive(inputInfo.planeType == 2);
		planeIcon.spriteName = inputInfo.planeID.ToString();
		guildMasterAlreadyVotedMark.SetActive(inputInfo.guildTarget);
		planeSizeLabel.text = inputInfo.planesSqure.ToString();
		mainTargetLabel.text = inputInfo.mainEnemy;
		bossNameLabel.text = BossConfigManager.GetBossConfig(inputInfo.guardEnemy).name;
		// Product slots fill in order and spare slots hide; with 4 slots and 2 items, slots 2 and
		// 3 are hidden.
		for(int i = 0; i < productSprite.Length; i++)
		{
			if(i < inputInfo.itemList.Count)
			{
				productSprite[i].ApplyInfo(inputInfo.itemList[i]);
			}
			else
			{
				productSprite[i].Hide();
			}
		}
		// Exactly one button is active, chosen by whether this player has voted.
		voteBtnNormal.SetActive(!planesVoteInfo.haveVoted);
		voteBtnGray.SetActive(planesVoteInfo.haveVoted);
	}

	/// <summary>
	/// infoCache must come from an earlier PopUp; a list without the cached plane ID leaves the
	/// display unchanged.
	/// </summary>
	public void Refresh(C_PlanesVote inputInfo)
	{
		for(int i = 0; i < inputInfo.planesVoteInfoList.Count; i++)
		{
			if(inputInfo.planesVoteInfoList[i].planeID == infoCache.planeID)
			{
				infoCache = inputInfo.planesVoteInfoList[i];
				ApplyInfo(infoCache);
			}
		}
	}
	
	public void OnVoteBtnClicked()
	{
		// The vote is sent only from the confirmation callback.
		UIMain.Instance.PopUpMessageBox("后略","您确定要给xx投票吗", OnVoteBtnClickedImpl);
	}

	private void OnVoteBtnClickedImpl()
	{
		GameMain.instance.EnterWaitServerPanel();
		Debug.LogError("OnVoteBtnClickedImpl");
		NetSender.instance.SendPlanesVote(infoCache.planeID);
	}

	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
		UIMain.Instance.thePlaneBattlePanel.voteRoot.voteTargetPopUp.gameObject.SetActive(true);
	}
}
