using System;
using UnityEngine;

/// <summary>
/// The general message box: a title, a text, a confirm button and, in the two-button form, a cancel
/// button.
/// </summary>
public class GeneralPopUpPanel : UIBasePopUpPanel
{
	public UILabel titleLabel;
	public UILabel contentLabel;
	public GameObject cancelBtn;

	private Action confirmAction;

	public void PopUp(string title, string content, Action onConfirm, bool withCancelBtn)
	{
		titleLabel.text = title;
		contentLabel.text = content;
		cancelBtn.SetActive(withCancelBtn);
		confirmAction = onConfirm;
		PlayPopUpAnimation();
	}

	/// <summary>
	/// The close starts before the action runs, so an action that opens this box again keeps it open.
	/// </summary>
	public void OnConfirmBtnClicked()
	{
		Action action = confirmAction;
		confirmAction = null;
		PlayCloseAnimation();
		if (action != null)
		{
			action();
		}
	}

	public void OnCancelBtnClicked()
	{
		confirmAction = null;
		PlayCloseAnimation();
	}
}
