/*
 * Switches the plane battle screen between its vote and battle views, with one overload per
 * response type. Each activates one root, hides the other and passes the response to it.
 */
using UnityEngine;

public class PlaneBattlePanel : MonoBehaviour {

	public PlaneBattlePanelVoteRoot voteRoot;
	public PlaneBattlePanelBattleRoot battleRoot;
	
	public void ApplyInfo(C_EnterPlanesPVE response)//进入战斗界面。
	{
		voteRoot.gameObject.SetActive(false);
		battleRoot.gameObject.SetActive(true);
		
		battleRoot.ApplyInfo(response);
	}
	
	public void ApplyInfo(C_PlanesVote response)//进入投票界面
	{
		voteRoot.gameObject.SetActive(true);
		battleRoot.gameObject.SetActive(false);
		
		voteRoot.ApplyInfo(response);
	}

	public void OnReturnBtnClicked()
	{
		UIMain.Instance.ReturnToLastUIState();
	}
}
