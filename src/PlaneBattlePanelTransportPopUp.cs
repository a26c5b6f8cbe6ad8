/*
 * Transport point list: PopUp only plays the open animation, and the prop root creates one prop
 * per transfer entry and passes each prop its entry; the prop's ApplyInfo is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlaneBattlePanelTransportPointProp : UICustomProp {

	public UISprite TPPointIcon;
	public UILabel TPPointNameLabel;
	public UILabel cannotTPReasonLabel;

	public void ApplyInfo(C_PlaneTransferInfo inputInfo)
	{
		;
	}
}

public class PlaneBattlePanelTransportPointPropRoot : UICustomPropRoot
{
	public void ApplyInfo(List<C_PlaneTransferInfo> inputInfoList)
	{
		CreateProp(inputInfoList.Count);
		// The loop walks customPropList, so it relies on CreateProp leaving no more props than
		// input entries.
		for(int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].GetComponent<PlaneBattlePanelTransportPointProp>().ApplyInfo(inputInfoList[i]);
		}
	}
}


public class PlaneBattlePanelTransportPopUp : UIBasePopUpPanel {

	public UILabel TitleLabel;
	public PlaneBattlePanelTransportPointPropRoot theTPPointRoot;

	public void PopUp(C_PlaneTransfer inputInfo)
	{
		PlayPopUpAnimation();
	}

	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
	}
}
