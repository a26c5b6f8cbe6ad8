using UnityEngine;

public class PlaneBattlePanelTreasureCavePopUp : UIBasePopUpPanel {

	public UILabel titleLabel;
	public PlaneBattlePanelTreasureCaveTreasureBox[] treasureBoxs;

	public void PopUp()
	{
		PlayPopUpAnimation();
	}
	
	/// <summary>
	/// The body is empty, so the close button does nothing here.
	/// </summary>
	public void OnCloseBtnClicked()
	{
	}
}
