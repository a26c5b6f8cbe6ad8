using UnityEngine;
using System.Collections;

/// <summary>
/// One notice on screen. After ApplyInfo it runs by itself: it stays for stayTime, asks the
/// manager for the next line, fades out over fadeOutTime and then reports that it has finished.
/// </summary>
public class AttributeChangeSingleProp : MonoBehaviour
{
	public AttributeChangeManager theManager;
	public UILabel contentLabel;
	public GeneralItem theGeneralItem;

	public float stayTime = 0.5f;
	public float fadeOutTime = 0.5f;

	public bool inAnimation = false;

	public void ApplyInfo(AttributeChangeSingleLine line)
	{
		if (line.itemCache != null)
		{
			if (string.IsNullOrEmpty(line.overRideString))
			{
				contentLabel.text = ItemConfigManager.GetItemConfig(line.itemCache.ItemID).name + " x" + HelperTools.TranslateDoubleToGString(line.itemCache.Num);
			}
			else
			{
				contentLabel.text = line.overRideString;
			}
			if (theGeneralItem != null)
			{
				theGeneralItem.ApplyInfo(line.itemCache);
			}
		}
		else if (line.triggerSkillInfoCache != null)
		{
			contentLabel.text = line.triggerSkillInfoCache.skillName;
		}
		else
		{
			contentLabel.text = line.showingString;
		}

		inAnimation = true;
		StartCoroutine(StayThenFadeOut());
	}

	IEnumerator StayThenFadeOut()
	{
		// The manager is wired only after ApplyInfo returns, so it is first used after the stay.
		yield return new WaitForSeconds(stayTime);
		theManager.OnNextLine();

		TweenAlpha fadeOut = TweenAlpha.Begin(gameObject, fadeOutTime, 0.0f);
		fadeOut.AddOnFinished(OnFadeOutFinished);
	}

	void OnFadeOutFinished()
	{
		inAnimation = false;
		theManager.OnAnimationFinished();
	}
}
