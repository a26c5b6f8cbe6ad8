using UnityEngine;

/// <summary>
/// A floating label cloned for each damage, heal, buff or text: each Play method sets the label,
/// then the label fades out over fadeOutTime and destroys its own object. Plain damage and text
/// keep the label's own colour.
/// </summary>
public class ClickDamageEffect : MonoBehaviour
{
	public UILabel theLabel;
	public float fadeOutTime = 1.0f;
	/// <summary>
	/// Height between the labels of one strike sequence, so they do not cover each other.
	/// </summary>
	public float lineHeight = 30.0f;

	public void PlayANormalAnimation(BigDecimal damage, int lineIndex)
	{
		RaiseToLine(lineIndex);
		Play(HelperTools.TranslateBigDecimalToGString(damage));
	}

	public void PlayACriticalAnimation(BigDecimal damage, int lineIndex)
	{
		RaiseToLine(lineIndex);
		theLabel.color = Color.red;
		Play(HelperTools.TranslateBigDecimalToGString(damage));
	}

	public void PlayAParryAnimation(BigDecimal damage, int lineIndex)
	{
		RaiseToLine(lineIndex);
		theLabel.color = Color.yellow;
		Play(HelperTools.TranslateBigDecimalToGString(damage));
	}

	public void PlayARecoverAnimation(double recover)
	{
		theLabel.color = Color.green;
		Play("+" + HelperTools.TranslateDoubleToGString(recover));
	}

	public void PlayAShieldAnimation(double shield)
	{
		theLabel.color = Color.yellow;
		Play(HelperTools.TranslateDoubleToGString(shield));
	}

	public void PlayAStringAnimation(string str)
	{
		Play(str);
	}

	public void PlayASkillAnimation(string skillName)
	{
		theLabel.color = Color.yellow;
		Play(skillName);
	}

	/// <summary>
	/// Buff is green, DeBuff red and Debuff2 yellow, as on the buff icons; any other type keeps the
	/// label's colour.
	/// </summary>
	public void PlayABuffAnimation(string buffName, int buffType)
	{
		if (buffType == (int)PeakBuffType.Buff)
		{
			theLabel.color = Color.green;
		}
		else if (buffType == (int)PeakBuffType.DeBuff)
		{
			theLabel.color = Color.red;
		}
		else if (buffType == (int)PeakBuffType.Debuff2)
		{
			theLabel.color = Color.yellow;
		}
		Play(buffName);
	}

	void RaiseToLine(int lineIndex)
	{
		transform.localPosition += new Vector3(0.0f, lineIndex * lineHeight, 0.0f);
	}

	void Play(string text)
	{
		theLabel.text = text;
		TweenAlpha fadeOut = TweenAlpha.Begin(theLabel.gameObject, fadeOutTime, 0.0f);
		fadeOut.AddOnFinished(OnFadeOutFinished);
	}

	void OnFadeOutFinished()
	{
		Destroy(gameObject);
	}
}
