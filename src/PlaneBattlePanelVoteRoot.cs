/*
 * Keeps the latest vote round data and opens the target list pop-up; the detail pop-up reads
 * planesVoteInfo from here.
 */
using UnityEngine;

public class PlaneBattlePanelVoteRoot : MonoBehaviour
{
	public PlaneBattlePanelVoteTargetPopUp voteTargetPopUp;
	public PlaneBattlePanelVoteTargetDetailPopUp voteTargetDetailPopUp;

	public C_PlanesVote planesVoteInfo;
	
	public void ApplyInfo(C_PlanesVote inputInfo)
	{
		planesVoteInfo = inputInfo;
		voteTargetPopUp.PopUp(inputInfo);
	}
}
