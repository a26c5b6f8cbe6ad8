/*
 * Shows a pop-up by activating its GameObject and playing the open animation, and hides it by
 * deactivating it.
 */
using UnityEngine;

public class SingleTermPopUp : UIBasePopUpPanel {
	
	public SingleTermPopUp () {
	}
	
	public void PopUp() {
		gameObject.SetActive(true);
		PlayPopUpAnimation();
	}
	
	public void Hide() {
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Deactivates when the close animation finishes, whereas Hide deactivates at once.
	/// </summary>
	public override void OnCloseAnimationFinished() {
		gameObject.SetActive(false);
	}
}
