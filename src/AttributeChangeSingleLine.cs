/*
 * Holds the data behind each pop-up line and the stat snapshots that stat lines are computed from.
 * AttributeChangeLandMark captures a player's levels and extra rates together with its own copy of
 * the base battle info, so two snapshots can be compared after the player changes.
 * AttributeChangeSingleLine is one queued entry: it carries an item, trigger skill info or ready
 * text. Its numeric constructors turn an old and a new value into text that shows a percentage or
 * an absolute change.
 */
using UnityEngine;

public class AttributeChangeLandMark
{
	public int equipmentStarMarkLevel;
	public int equipmentResonanceLevel;
	public int equipmentShineLevel;
	
	public int retinueStarMarkLevel;
	public int retinueResonanceLevel;
	public int retinueShineLevel;
	
	public float extraCriticalRate;
	public float extraParryRate;
	public double goldDropRateUp;
	public double expDropRateUp;
	public double MFRateUp;
	public double exploreUp;
	public int multiStrikeLevel;
	public int assistantAttackLevel;
	public int blessingLevel;
	public int resistanceLevel;
	public int activeSkillPercentageUp;

	public BaseBattleInfo thePlayerBaseBattleInfo = new BaseBattleInfo();

	/// <summary>
	/// The base info is copied into this snapshot's own instance, so later changes to the player do
	/// not alter the baseline. The extra rates are read through a PlayerBattleInfo cast, so
	/// playerBattleInfo has to be one.
	/// </summary>
	public AttributeChangeLandMark(BaseBattleInfo playerBattleInfo, C_PlayerInfo targetPlayerInfo)
	{
		thePlayerBaseBattleInfo.CopyFrom(playerBattleInfo);

		equipmentStarMarkLevel = targetPlayerInfo.equipmentStarMarkLevel;
		equipmentResonanceLevel = targetPlayerInfo.equipmentResonanceLevel;
		equipmentShineLevel = targetPlayerInfo.equipmentShineLevel;
		
		retinueStarMarkLevel = targetPlayerInfo.retinueStarMarkLevel;
		retinueResonanceLevel = targetPlayerInfo.retinueResonanceLevel;
		retinueShineLevel = targetPlayerInfo.retinueShineLevel;
		
		extraCriticalRate = (playerBattleInfo as PlayerBattleInfo).extraCriticalRate;
		
		extraParryRate = (playerBattleInfo as PlayerBattleInfo).extraParryRate;
		goldDropRateUp = (playerBattleInfo as PlayerBattleInfo).goldDropRateUp;
		expDropRateUp = (playerBattleInfo as PlayerBattleInfo).expDropRateUp;
		
		MFRateUp = (playerBattleInfo as PlayerBattleInfo).MFRateUp;
		exploreUp = (playerBattleInfo as PlayerBattleInfo).exploreUp;
		multiStrikeLevel = (playerBattleInfo as PlayerBattleInfo).multiStrikeLevel;
		assistantAttackLevel = (playerBattleInfo as PlayerBattleInfo).assistantAttackLevel;
		blessingLevel = (playerBattleInfo as PlayerBattleInfo).blessingLevel;
		resistanceLevel = (playerBattleInfo as PlayerBattleInfo).resistanceLevel;
		activeSkillPercentageUp = (playerBattleInfo as PlayerBattleInfo).activeSkillPercentageUp;
	}

	/// <summary>
	/// Copies field by field into the existing object and keeps its own BaseBattleInfo instance;
	/// SetLandMark relies on this to move the baseline forward in place.
	/// </summary>
	public void CopyFrom(AttributeChangeLandMark targetLandMark)
	{
		thePlayerBaseBattleInfo.CopyFrom(targetLandMark.thePlayerBaseBattleInfo);
		
		equipmentStarMarkLevel = targetLandMark.equipmentStarMarkLevel;
		equipmentResonanceLevel = targetLandMark.equipmentResonanceLevel;
		equipmentShineLevel = targetLandMark.equipmentShineLevel;
		
		retinueStarMarkLevel = targetLandMark.retinueStarMarkLevel;
		retinueResonanceLevel = targetLandMark.retinueResonanceLevel;
		retinueShineLevel = targetLandMark.retinueShineLevel;
		
		extraCriticalRate = targetLandMark.extraCriticalRate;
		
		extraParryRate = targetLandMark.extraParryRate;
		goldDropRateUp = targetLandMark.goldDropRateUp;
		expDropRateUp = targetLandMark.expDropRateUp;
		
		MFRateUp = targetLandMark.MFRateUp;
		exploreUp = targetLandMark.exploreUp;
		multiStrikeLevel = targetLandMark.multiStrikeLevel;
		assistantAttackLevel = targetLandMark.assistantAttackLevel;
		blessingLevel = targetLandMark.blessingLevel;
		resistanceLevel = targetLandMark.resistanceLevel;
		activeSkillPercentageUp = targetLandMark.activeSkillPercentageUp;
	}
}

/// <summary>
/// What PopALineImpl shows depends on which field is set: itemCache first, then
/// triggerSkillInfoCache, otherwise showingString. The two prefixes are prepended to generated text
/// to mark a decrease or an increase.
/// </summary>
public class AttributeChangeSingleLine
{
	public string decreaseColorPrefix = "[FF0000]";
	public string increaseColorPrefix = "[00FF00]";
	public string showingString;
	public C_Item itemCache;
	public string overRideString;
    public BattleManagerTriggerSkillManager.TriggerSkillInfo triggerSkillInfoCache;

    /// <summary>
    /// Parent for the displayed clone; null means the manager's default parent is used.
    /// </summary>
    public GameObject customeParentGameObject = null;
	
	public AttributeChangeSingleLine(string inputShowingString, GameObject inputGO = null)
	{
        customeParentGameObject = inputGO;
		showingString = inputShowingString;
	}
	
	public AttributeChangeSingleLine(C_Item inputItem, GameObject inputGO = null)
	{
		customeParentGameObject = inputGO;
		itemCache = inputItem;
	}

    /// <summary>
    /// Still shown with the icon template, since itemCache is set.
    /// </summary>
    public AttributeChangeSingleLine(C_Item inputItem, string overRideDisplayingString, GameObject inputGO = null)
    {
        customeParentGameObject = inputGO;
        itemCache = inputItem;
        overRideString = overRideDisplayingString;
    }

    public AttributeChangeSingleLine(BattleManagerTriggerSkillManager.TriggerSkillInfo inputTriggerSkillInfo, GameObject inputGO = null)
    {
        customeParentGameObject = inputGO;
        triggerSkillInfoCache = inputTriggerSkillInfo;
    }
	
	/// <summary>
	/// Chooses the decrease or increase path by comparing the values; equal values take the
	/// increase path. When the old value is zero, the absolute change is shown, because a ratio
	/// would divide by zero; otherwise the relative change is shown as a percentage with one
	/// decimal. Changes of 0.1 percent or less show localized text instead of a number.
	/// </summary>
	public AttributeChangeSingleLine(string prefixHeadName, BigDecimal formerValue, BigDecimal recentValue, GameObject inputGO = null)
	{
		customeParentGameObject = inputGO;

		if (formerValue > recentValue)
		{
			if (formerValue == 0)
			{
				showingString = decreaseColorPrefix + prefixHeadName + "-" + HelperTools.TranslateBigDecimalToGString(formerValue - recentValue);
			}
			else
			{
				// For example, 200 going to 150 gives 50/200 = 0.25, shown as -25.0%.
				double valueChange = (double)((formerValue - recentValue) / formerValue);
				if (valueChange > 0.001)
				{
					showingString = decreaseColorPrefix + prefixHeadName + "-" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = decreaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.下降了);
				}
			}
		}
		else
		{
			if (formerValue == 0)
			{
				showingString = increaseColorPrefix + prefixHeadName + "+" + HelperTools.TranslateBigDecimalToGString(recentValue - formerValue);
			}
			else
			{
				double valueChange = (double)((recentValue - formerValue) / formerValue);
				// Increases are capped at 99.999, so 100 going to 20000 (a ratio of 199) shows
				// +9999.9%; decreases have no cap.
				if (valueChange > 99.999)
				{
					valueChange = 99.999;
				}
				if (valueChange > 0.001)
				{
					showingString = increaseColorPrefix + prefixHeadName + "+" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = increaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.上升了);
				}
			}
		}
	}
	
	/// <summary>
	/// Same rules as the BigDecimal overload, computed directly in double. For example, 100 going
	/// to 100.05 gives 0.0005, which is not above 0.001, so the localized text is used.
	/// </summary>
	public AttributeChangeSingleLine(string prefixHeadName, double formerValue, double recentValue, GameObject inputGO = null)
	{
		customeParentGameObject = inputGO;

		if (formerValue > recentValue)
		{
			if (formerValue == 0)
			{
				showingString = decreaseColorPrefix + prefixHeadName + "-" + HelperTools.TranslateDoubleToGString(formerValue - recentValue);
			}
			else
			{
				double valueChange = (formerValue - recentValue) / formerValue;
				if (valueChange > 0.001)
				{
					showingString = decreaseColorPrefix + prefixHeadName + "-" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = decreaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.下降了);
				}
			}
		}
		else
		{
			if (formerValue == 0)
			{
				showingString = increaseColorPrefix + prefixHeadName + "+" + HelperTools.TranslateDoubleToGString(recentValue - formerValue);
			}
			else
			{
				double valueChange = (recentValue - formerValue) / formerValue;
				if (valueChange > 99.999)
				{
					valueChange = 99.999;
				}
				if (valueChange > 0.001)
				{
					showingString = increaseColorPrefix + prefixHeadName + "+" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = increaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.上升了);
				}
			}
		}
	}
	
	/// <summary>
	/// Same rules as the other numeric overloads, for long values.
	/// </summary>
	public AttributeChangeSingleLine(string prefixHeadName, long formerValue, long recentValue, GameObject inputGO = null)
	{
		customeParentGameObject = inputGO;

		if (formerValue > recentValue)
		{
			if (formerValue == 0)
			{
				showingString = decreaseColorPrefix + prefixHeadName + "-" + HelperTools.TranslateLongToGString(formerValue - recentValue);
			}
			else
			{
				// The difference is cast to double before dividing, because integer division would
				// truncate: 150 going to 100 gives 0.333 and shows -33.3%, where long division
				// would give 0.
				double valueChange = (double)(formerValue - recentValue) / formerValue;
				if (valueChange > 0.001)
				{
					showingString = decreaseColorPrefix + prefixHeadName + "-" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = decreaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.下降了);
				}
			}
		}
		else
		{
			if (formerValue == 0)
			{
				showingString = increaseColorPrefix + prefixHeadName + "+" + HelperTools.TranslateLongToGString(recentValue - formerValue);
			}
			else
			{
				double valueChange = (double)(recentValue - formerValue) / formerValue;
				if (valueChange > 99.999)
				{
					valueChange = 99.999;
				}
				if (valueChange > 0.001)
				{
					showingString = increaseColorPrefix + prefixHeadName + "+" + (valueChange * 100).ToString("F1") + "%";
				}
				else
				{
					showingString = increaseColorPrefix + prefixHeadName + LSCManager.GetLS(LSInfo.上升了);
				}
			}
		}
	}
}
