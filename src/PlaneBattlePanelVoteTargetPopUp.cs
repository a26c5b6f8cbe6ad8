/*
 * Vote target list pop-up: PopUp shows the vote value, a countdown to the round's end and one prop
 * per plane; after the close animation the UI returns to its previous state.
 */
using UnityEngine;

public class PlaneBattlePanelVoteTargetPopUp : UIBasePopUpPanel {

	public UILabel voteValueLabel;
	public SelfUpdateTimeLabel restTimeLabel;
	public PlaneBattlePanelVoteTargetPropRoot theVoteTargetPropRoot;
	
	public void PopUp(C_PlanesVote inputInfo)
	{
		gameObject.SetActive(true);
		PlayPopUpAnimation();
		voteValueLabel.text = inputInfo.voteValue.ToString();
		restTimeLabel.Init(inputInfo.endTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
		Debug.LogError("inputInfo.planesVoteInfoList.Count = " + (inputInfo.planesVoteInfoList.Count) + " voteValue " + (inputInfo.voteValue) + " haveVoted = " + (inputInfo.haveVoted));
		theVoteTargetPropRoot.ApplyInfo(inputInfo.planesVoteInfoList);
	}

	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
		UIMain.Instance.ReturnToLastUIState();
	}
}
