using UnityEngine;

/// <summary>
/// Base of the pop-ups: fades the panel in when it opens and out when it closes.
/// </summary>
public class UIBasePopUpPanel : MonoBehaviour
{
	public virtual void PlayPopUpAnimation()
	{
		gameObject.SetActive(true);
		TweenAlpha.Begin(gameObject, 0.2f, 1f).from = 0f;
	}

	public virtual void PlayCloseAnimation()
	{
		TweenAlpha.Begin(gameObject, 0.2f, 0f).AddOnFinished(OnCloseAnimationFinished);
	}

	public virtual void OnCloseAnimationFinished()
	{
		gameObject.SetActive(false);
	}
}
