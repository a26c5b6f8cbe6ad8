using System;
using UnityEngine;

/// <summary>
/// The "more" buttons panel. A button on it registers what to open, then closes the panel; the
/// registered callback runs once the close animation has finished.
/// </summary>
public class UIMainMoreBtn : UIBasePopUpPanel
{
	private Action onCloseAnimationEvent;

	public void RegiseterOnCloseAnimationEvent(Action callback)
	{
		onCloseAnimationEvent = callback;
	}

	/// <summary>
	/// A hidden panel plays no animation, so it finishes at once.
	/// </summary>
	public void OnCloseMoreBtnPanelClicked()
	{
		if (gameObject.activeInHierarchy)
		{
			PlayCloseAnimation();
		}
		else
		{
			OnCloseAnimationFinished();
		}
	}

	public override void OnCloseAnimationFinished()
	{
		base.OnCloseAnimationFinished();
		Action callback = onCloseAnimationEvent;
		onCloseAnimationEvent = null;
		if (callback != null)
		{
			callback();
		}
	}
}
