/*
 * Plane battle entry popup that plays the base class pop-up and close animations. It deactivates
 * itself once the close animation finishes.
 */
using UnityEngine;

public class PlaneBattleEnterBattlePopUp : UIBasePopUpPanel {
	
	public UILabel attackerNumLabel;
	public UILabel attackerGuildNameLabel;
	public UILabel defenderNumLabel;
	public UILabel defenderGuildNameLabel;
	public GameObject attendBattleBtnLeft;
	public GameObject attendBattleBtnRight;
	public SelfUpdateTimeLabel countDownTimeLabel;
	
	public void PopUp()
	{
		PlayPopUpAnimation();
	}
	
	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		gameObject.SetActive(false);
	}
}
