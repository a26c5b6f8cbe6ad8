/*
 * Structure pop-up with title, icon and state labels; ApplyInfo is empty, and closing plays the
 * close animation, then deactivates the object.
 */
using UnityEngine;

public class PlaneBattlePanelStructurePopUp : UIBasePopUpPanel {

	public UILabel titleLabel;
	public UISprite structureIcon;
	public UILabel durationLabel;
	public UILabel occupationStateLabel;

	public void ApplyInfo()
	{
		;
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
