/*
 * Treasure cave pop-up holding a title and an array of boxes; it only plays open and close
 * animations.
 */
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
}
