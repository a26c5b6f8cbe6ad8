/*
 * One list entry per plane in a vote round, built by the prop root from the round's plane list.
 * Clicking an entry hides the list pop-up and opens the detail pop-up for the cached plane.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlaneBattlePanelVoteTargetProp : UICustomProp
{
	public UISprite planeIcon;
	public UILabel planeNameLabel;
	public GameObject planeTypeGO_Individual;
	public GameObject planeTypeGO_Cross;
	public GeneralItem[] planeProductGI;
	public UILabel recentTicketNumLabel;
	public GameObject guildMasterAlreadyVotedMark;

	private C_PlaneVoteInfo infoCache;

	/// <summary>
	/// The entry is cached for OnClick; product slots fill in order and spare slots are hidden.
	/// </summary>
	public void ApplyInfo(C_PlaneVoteInfo inputInfo)
	{
		infoCache = inputInfo;
		planeNameLabel.text = inputInfo.planeName;
		planeTypeGO_Individual.SetActive(inputInfo.planeType == 1);
		planeTypeGO_Cross.SetActive(inputInfo.planeType == 2);
		for(int i = 0; i < planeProductGI.Length; i++)
		{
			if(i < inputInfo.itemList.Count)
			{
				planeProductGI[i].ApplyInfo(inputInfo.itemList[i]);
			}
			else
			{
				planeProductGI[i].Hide();
			}
		}
		recentTicketNumLabel.text = inputInfo.votes.ToString();
		guildMasterAlreadyVotedMark.SetActive(inputInfo.guildTarget);
	}

	public void OnClick()
	{
		UIMain.Instance.thePlaneBattlePanel.voteRoot.voteTargetPopUp.gameObject.SetActive(false);
		UIMain.Instance.thePlaneBattlePanel.voteRoot.voteTargetDetailPopUp.PopUp(infoCache);
	}
}

public class PlaneBattlePanelVoteTargetPropRoot : UICustomPropRoot
{
	public void ApplyInfo(List<C_PlaneVoteInfo> inputplaneVoteInfoList)
	{
		CreateProp(inputplaneVoteInfoList.Count);
		// Indexes the input by prop position, so it relies on CreateProp leaving no more props
		// than entries.
		for(int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].GetComponent<PlaneBattlePanelVoteTargetProp>().ApplyInfo(inputplaneVoteInfoList[i]);
		}
	}
}
