using UnityEngine;

public class PlaneBattlePanelTreasureCavePopUp : UIBasePopUpPanel {

	public UILabel titleLabel;
	public PlaneBattlePanelTreasureCaveTreasureBox[] treasureBoxs;

	public void PopUp()
	{
		PlayPopUpAnimation();
	}
	
	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}

	/// <summary>
	/// Hidden rather than destroyed, so the popup can be shown again.
	/// </summary>
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
	}
}
