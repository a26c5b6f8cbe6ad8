/*
 * Turns player stat changes, items, trigger skill info and plain strings into pop-up lines that
 * are shown one at a time. Static producer methods build AttributeChangeSingleLine entries, push
 * them onto a shared static queue and raise a static pop request flag. Update does nothing, so
 * other code has to call ExternalUpdate, which turns each pending request into one instantiated
 * AttributeChangeSingleProp. OnNextLine asks for further lines, and Clear or OnAnimationFinished
 * ask for teardown; both take effect on the next ExternalUpdate. Stat deltas come from comparing a
 * stored AttributeChangeLandMark snapshot with a fresh one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AttributeChangeManager : MonoBehaviour
{
    /// <summary>
    /// Plain template, cloned for lines that carry neither an item nor trigger skill info;
    /// PopALineImpl leaves each template inactive after cloning it.
    /// </summary>
    public AttributeChangeSingleProp theTemplate;
    /// <summary>
    /// Template cloned for any line whose itemCache is set, including items that carry an override
    /// string.
    /// </summary>
    public AttributeChangeSingleProp theTemplateForIconVersion;
    /// <summary>
    /// Template cloned for lines with triggerSkillInfoCache set and no itemCache; an item takes
    /// precedence over trigger info.
    /// </summary>
    public AttributeChangeSingleProp theTemplateForTriggerSkillInfo;
    /// <summary>
    /// Default parent for clones when a line gives no customeParentGameObject.
    /// </summary>
    public GameObject singlePropParent;

	/// <summary>
	/// Pending lines shared by all producers. It is static, so lines can be queued without a
	/// manager reference and are consumed by whichever instance runs ExternalUpdate.
	/// </summary>
	public static Queue<AttributeChangeSingleLine> attributeChangeSingleLineQueue = new Queue<AttributeChangeSingleLine>();
	/// <summary>
	/// Baseline snapshot that the next SetLandMark compares against; it stays null until the first
	/// SetLandMark or SetLandMarkWithOutTriggerAnimation.
	/// </summary>
	public static AttributeChangeLandMark recentLandMark = null;
	/// <summary>
	/// Static mirror of recentOnScreenGOList.Count that the static producers read when deciding
	/// whether to raise a pop request; it is reset to 0 whenever the list is cleared.
	/// </summary>
	private static int recentOnScreenGOListCount = 0;
	/// <summary>
	/// Set by the producers and by OnNextLine, consumed by ExternalUpdate; several requests made
	/// before one ExternalUpdate collapse into a single pop.
	/// </summary>
	private static bool needToPopUpALine = false;
	/// <summary>
	/// Set by Clear and OnAnimationFinished; ExternalUpdate resets it before running ClearImpl.
	/// </summary>
	private static bool needToClear = false;
    /// <summary>
    /// Single pending callback, run and then dropped after ClearImpl destroys the shown lines; a
    /// newer PopUpStringLabel callback overwrites one that has not fired yet.
    /// </summary>
    private static Action EndAnimationEvent = null;
	
	/// <summary>
	/// Clones created by PopALineImpl and not yet destroyed. Entries are null-checked before use
	/// because a destroyed Unity object compares equal to null.
	/// </summary>
	private List<AttributeChangeSingleProp> recentOnScreenGOList = new List<AttributeChangeSingleProp>();

	public void Update()
	{
		
	}
	
	/// <summary>
	/// A pending clear is handled before a pending pop, so old lines are dealt with before a new
	/// one is added in the same call.
	/// </summary>
	public void ExternalUpdate()
	{
		if (needToClear == true)
		{
			// The flag is reset first, so a clear that finds lines still animating is dropped
			// until Clear or OnAnimationFinished is called again.
			needToClear = false;
			ClearImpl();
		}
		
		if (needToPopUpALine == true)
		{
			needToPopUpALine = false;
			PopALineImpl();
		}
	}

	/// <summary>
	/// Dequeues at most one line and instantiates the matching template for it; an empty queue
	/// makes it a no-op. The template is chosen this way: itemCache set uses the icon template,
	/// otherwise triggerSkillInfoCache set uses the trigger template, otherwise the plain template.
	/// </summary>
	void PopALineImpl()
	{
		if (attributeChangeSingleLineQueue.Count > 0)
		{
			AttributeChangeSingleLine recentPop = attributeChangeSingleLineQueue.Dequeue();
			
			if (recentPop.itemCache == null)
			{
                if (recentPop.triggerSkillInfoCache == null)
                {
                    // The template is activated so that the clone starts active, then deactivated
                    // again after use so the template itself stays hidden.
                    theTemplate.gameObject.SetActive(true);
                    GameObject go = GameObject.Instantiate(theTemplate.gameObject) as GameObject;
                    if (recentPop.customeParentGameObject != null)
                    {
                        // Setting transform.parent keeps the world transform, so scale and
                        // position are reset in local space right after.
                        go.transform.parent = recentPop.customeParentGameObject.transform;
                    }
                    else
                    {
                        go.transform.parent = singlePropParent.transform;
                    }
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    AttributeChangeSingleProp newSingleProp = go.GetComponent<AttributeChangeSingleProp>();
                    newSingleProp.ApplyInfo(recentPop);
                    newSingleProp.theManager = this;
                    // Registering the clone is what lets ClearImpl and ForceClear find and destroy
                    // it. The counter has to rise with it so the producers see that a line is on
                    // screen.
                    recentOnScreenGOList.Add(newSingleProp);
                    recentOnScreenGOListCount++;
                    theTemplate.gameObject.SetActive(false);
                }
                else
                {
                    // Same steps as the plain branch, using the trigger skill template.
                    theTemplateForTriggerSkillInfo.gameObject.SetActive(true);
                    GameObject go = GameObject.Instantiate(theTemplateForTriggerSkillInfo.gameObject) as GameObject;
                    if (recentPop.customeParentGameObject != null)
                    {
                        go.transform.parent = recentPop.customeParentGameObject.transform;
                    }
                    else
                    {
                        go.transform.parent = singlePropParent.transform;
                    }
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    AttributeChangeSingleProp newSingleProp = go.GetComponent<AttributeChangeSingleProp>();
                    newSingleProp.ApplyInfo(recentPop);
                    newSingleProp.theManager = this;
                    recentOnScreenGOList.Add(newSingleProp);
                    recentOnScreenGOListCount++;
                    theTemplateForTriggerSkillInfo.gameObject.SetActive(false);
                }

			}
			else
			{
                // Same steps again, using the icon template.
                theTemplateForIconVersion.gameObject.SetActive(true);
				GameObject go = GameObject.Instantiate(theTemplateForIconVersion.gameObject) as GameObject;

                if (recentPop.customeParentGameObject != null)
                {
                    go.transform.parent = recentPop.customeParentGameObject.transform;
                }
                else
                {
                    go.transform.parent = singlePropParent.transform;
                }
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = Vector3.zero;

				AttributeChangeSingleProp newSingleProp = go.GetComponent<AttributeChangeSingleProp>();
				newSingleProp.ApplyInfo(recentPop);
                newSingleProp.theManager = this;
				recentOnScreenGOList.Add(newSingleProp);
				recentOnScreenGOListCount ++;
				theTemplateForIconVersion.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Destroys every tracked clone at once, ignoring inAnimation; the queue, the pending flags and
	/// EndAnimationEvent are left untouched.
	/// </summary>
	public void ForceClear()
	{
		for (int i = 0; i < recentOnScreenGOList.Count; i ++)
		{
			if (recentOnScreenGOList[i] != null)
			{
				// Detaching first removes the object from its parent's hierarchy immediately,
				// since Destroy only takes effect later in the frame.
				recentOnScreenGOList[i].transform.parent = null;
				GameObject.Destroy(recentOnScreenGOList[i].gameObject);
			}
		}
		recentOnScreenGOList.Clear();
		recentOnScreenGOListCount = 0;
	}
	
	public void Clear()
	{
		needToClear = true;
	}
	
	/// <summary>
	/// Destroys the shown lines only if none of them reports inAnimation; otherwise it returns
	/// without changing anything. For example, with three clones and one still animating, all three
	/// stay on screen.
	/// </summary>
	void ClearImpl()
	{
        bool allFinishAnimation = true;
        for (int i = 0; i < recentOnScreenGOList.Count; i ++)
        {
            if (recentOnScreenGOList[i] != null)
            {
                if (recentOnScreenGOList[i].inAnimation)
                {
                    allFinishAnimation = false;
                }
            }
        }

        if (allFinishAnimation)
        {
            for (int i = 0; i < recentOnScreenGOList.Count; i ++)
            {
                if (recentOnScreenGOList[i] != null)
                {
                    recentOnScreenGOList[i].transform.parent = null;
                    GameObject.Destroy(recentOnScreenGOList[i].gameObject);
                }
            }
            recentOnScreenGOList.Clear();
            recentOnScreenGOListCount = 0;

            // The callback fires once, after the lines are gone, and is cleared so that a later
            // clear does not fire it again.
            if (EndAnimationEvent != null)
            {
                EndAnimationEvent();
                EndAnimationEvent = null;
            }
        }
	}

    /// <summary>
    /// Replaces the baseline and drops every pending line without comparing anything, so the next
    /// SetLandMark measures changes from this state. It skips the scene check and does not touch
    /// lines already on screen.
    /// </summary>
    static public void SetLandMarkWithOutTriggerAnimation(C_PlayerInfo recentPlayerInfo)
    {
        recentLandMark = new AttributeChangeLandMark(recentPlayerInfo.playerBattleInfo, recentPlayerInfo);
        attributeChangeSingleLineQueue.Clear();
    }

	static public void SetLandMark(C_PlayerInfo recentPlayerInfo)
	{
        // In the stage scene the call is ignored entirely, so the baseline is not updated and
        // later deltas include changes made there.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            return;
        }

		// Queue size before adding, used to tell whether queued lines were already waiting.
		int formerQueueLineCount = attributeChangeSingleLineQueue.Count;

		// The first call only stores a baseline and queues nothing.
		if (recentLandMark == null)
		{
			recentLandMark = new AttributeChangeLandMark(recentPlayerInfo.playerBattleInfo, recentPlayerInfo);
		}
		else
		{
			AttributeChangeLandMark newLandMark = new AttributeChangeLandMark(recentPlayerInfo.playerBattleInfo, recentPlayerInfo);
			// Threshold and bonus lines are queued before the stat lines, so they are shown first.
			List<AttributeChangeSingleLine> triggerEffectLines = AttributeChangeManager.GenerateTriggeredSpecialEffectFromTwoLandMark(recentLandMark, newLandMark);
			for (int i = 0; i < triggerEffectLines.Count; i ++)
			{
				attributeChangeSingleLineQueue.Enqueue(triggerEffectLines[i]);
			}
			
			List<AttributeChangeSingleLine> lines = AttributeChangeManager.GenerateFromTwoLandMark(recentLandMark, newLandMark);
			for (int i = 0; i < lines.Count; i ++)
			{
				attributeChangeSingleLineQueue.Enqueue(lines[i]);
			}

			// The baseline object is updated in place rather than replaced, so the next call
			// compares against this snapshot.
			recentLandMark.CopyFrom(newLandMark);
		}

		// A pop is requested only when the queue was empty before this call or nothing is on
		// screen; otherwise the new lines wait for the next OnNextLine. For example, with two
		// lines already queued and one clone shown, no request is raised.
		if (attributeChangeSingleLineQueue.Count > 0)
		{
			if (formerQueueLineCount == 0)
			{
				needToPopUpALine = true;
			}
			else
			{
				if (recentOnScreenGOListCount == 0)
				{
					needToPopUpALine = true;
				}
			}
		}
	}

    /// <summary>
    /// Queues one line per trigger skill info, then raises a pop request under the same rule as
    /// SetLandMark; an empty list adds nothing.
    /// </summary>
    static public void PopUpTriggerInfo(List<BattleManagerTriggerSkillManager.TriggerSkillInfo> inputTirggerSkillInfo)
    {
        int formerQueueLineCount = attributeChangeSingleLineQueue.Count;
        for (int i = 0; i < inputTirggerSkillInfo.Count; i ++)
        {
            AttributeChangeSingleLine line = new AttributeChangeSingleLine(inputTirggerSkillInfo[i]);
            attributeChangeSingleLineQueue.Enqueue(line);
        }

        if (attributeChangeSingleLineQueue.Count > 0)
        {
            if (formerQueueLineCount == 0)
            {
                needToPopUpALine = true;
            }
            else
            {
                if (recentOnScreenGOListCount == 0)
                {
                    needToPopUpALine = true;
                }
            }
        }
    }

	/// <summary>
	/// Same queuing and request rule as PopUpTriggerInfo, with one icon line per item.
	/// </summary>
	static public void PopUpItems(List<C_Item> inputItemList)
	{
		int formerQueueLineCount = attributeChangeSingleLineQueue.Count;
		for (int i = 0; i < inputItemList.Count; i ++)
		{
			AttributeChangeSingleLine line = new AttributeChangeSingleLine(inputItemList[i]);
			attributeChangeSingleLineQueue.Enqueue(line);
		}

		if (attributeChangeSingleLineQueue.Count > 0)
		{
			if (formerQueueLineCount == 0)
			{
				needToPopUpALine = true;
			}
			else
			{
                if (recentOnScreenGOListCount == 0)
                {
                    needToPopUpALine = true;
                }
			}
		}
	}

    /// <summary>
    /// Queues one item line that carries an override string and an optional parent. The count check
    /// after Enqueue always passes, so the request depends only on the earlier queue size and the
    /// on-screen count.
    /// </summary>
    static public void PopUpItemWithOverrideString(C_Item inputItem, string inputOverrideString, GameObject inputGO = null)
    {
        int formerQueueLineCount = attributeChangeSingleLineQueue.Count;

        AttributeChangeSingleLine line = new AttributeChangeSingleLine(inputItem, inputOverrideString, inputGO);
        attributeChangeSingleLineQueue.Enqueue(line);

        if (attributeChangeSingleLineQueue.Count > 0)
        {
            if (formerQueueLineCount == 0)
            {
                needToPopUpALine = true;
            }
            else
            {
                if (recentOnScreenGOListCount == 0)
                {
                    needToPopUpALine = true;
                }
            }
        }
    }

	/// <summary>
	/// Wraps the single string in a list so both overloads share one queuing path.
	/// </summary>
	static public void PopUpStringLabel(string inputString, GameObject inputGO = null)
	{
		List<string> stringList = new List<string>();
		stringList.Add(inputString);
		PopUpStringLabel(stringList, inputGO);
	}

	/// <summary>
	/// Queues one plain line per string; all of them share the same optional parent.
	/// </summary>
	static public void PopUpStringLabel(List<string> popUpList, GameObject inputGO = null)
	{
		int formerQueueLineCount = attributeChangeSingleLineQueue.Count;
		for (int i = 0; i < popUpList.Count; i ++)
		{
			AttributeChangeSingleLine line = new AttributeChangeSingleLine(popUpList[i], inputGO);
			attributeChangeSingleLineQueue.Enqueue(line);
		}
		
		if (attributeChangeSingleLineQueue.Count > 0)
		{
			if (formerQueueLineCount == 0)
			{
				needToPopUpALine = true;
			}
			else
			{
                if (recentOnScreenGOListCount == 0)
                {
                    needToPopUpALine = true;
                }
			}
		}
	}

    /// <summary>
    /// The callback is stored after queuing and replaces any earlier callback that has not fired.
    /// It runs when ClearImpl next succeeds, which can be a clear raised for other lines.
    /// </summary>
    static public void PopUpStringLabel(List<string> popUpList, Action finshAnimationAction, GameObject inputGO = null)
    {
        PopUpStringLabel(popUpList, inputGO);
        EndAnimationEvent = finshAnimationAction;
    }

	/// <summary>
	/// Emits a line only for values that rose; drops and equal values produce nothing. Level fields
	/// pass the localized text as the format string with the new level as its argument, while rate
	/// fields append the amount of the rise. For example, extraCriticalRate going from 5.0 to 7.5
	/// gives the localized label followed by +2.5%.
	/// </summary>
	static public List<AttributeChangeSingleLine> GenerateTriggeredSpecialEffectFromTwoLandMark(AttributeChangeLandMark recentLandMark, AttributeChangeLandMark newLandMark)
	{
		List<AttributeChangeSingleLine> returnValue = new List<AttributeChangeSingleLine>();
		
		if (newLandMark.equipmentStarMarkLevel > recentLandMark.equipmentStarMarkLevel)
		{
			// The first six checks report the new level itself, not the difference.
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.装备星标Lv_0_达成), newLandMark.equipmentStarMarkLevel)));
		}
		if (newLandMark.equipmentResonanceLevel > recentLandMark.equipmentResonanceLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.装备共鸣Lv_0_达成), newLandMark.equipmentResonanceLevel)));
		}
		if (newLandMark.equipmentShineLevel > recentLandMark.equipmentShineLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.装备辉映Lv_0_达成), newLandMark.equipmentShineLevel)));
		}
		
		if (newLandMark.retinueStarMarkLevel > recentLandMark.retinueStarMarkLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.随从星标Lv_0_达成), newLandMark.retinueStarMarkLevel)));
		}
		if (newLandMark.retinueResonanceLevel > recentLandMark.retinueResonanceLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.随从共鸣Lv_0_达成), newLandMark.retinueResonanceLevel)));
		}
		if (newLandMark.retinueShineLevel > recentLandMark.retinueShineLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.随从辉映Lv_0_达成), newLandMark.retinueShineLevel)));
		}
		
		if (newLandMark.extraCriticalRate > recentLandMark.extraCriticalRate)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.暴击率) + "+{0}%", (newLandMark.extraCriticalRate - recentLandMark.extraCriticalRate).ToString("F1"))));
		}
		if (newLandMark.extraParryRate > recentLandMark.extraParryRate)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.格挡率) + "+{0}%", (newLandMark.extraParryRate - recentLandMark.extraParryRate).ToString("F1"))));
		}
		if (newLandMark.goldDropRateUp > recentLandMark.goldDropRateUp)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.金钱掉落) + "+{0}%", (newLandMark.goldDropRateUp - recentLandMark.goldDropRateUp).ToString("F1"))));
		}
		if (newLandMark.expDropRateUp > recentLandMark.expDropRateUp)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.经验获取) + "+{0}%", (newLandMark.expDropRateUp - recentLandMark.expDropRateUp).ToString("F1"))));
		}
		if (newLandMark.MFRateUp > recentLandMark.MFRateUp)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.稀有掉落) + "+{0}%", (newLandMark.MFRateUp - recentLandMark.MFRateUp).ToString("F1"))));
		}
		if (newLandMark.exploreUp > recentLandMark.exploreUp)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.探索速度) + "+{0}%", (newLandMark.exploreUp - recentLandMark.exploreUp).ToString("F1"))));
		}
		// Counts print the raw integer difference with no percent sign, so a change from 2 to 3
		// gives +1.
		if (newLandMark.multiStrikeLevel > recentLandMark.multiStrikeLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.连击) + "+{0}",(newLandMark.multiStrikeLevel - recentLandMark.multiStrikeLevel))));
		}
		if (newLandMark.assistantAttackLevel > recentLandMark.assistantAttackLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.助攻) + "+{0}", (newLandMark.assistantAttackLevel - recentLandMark.assistantAttackLevel))));
		}
		// These int fields are formatted with F2, so a rise of 3 prints as +3.00%.
		if (newLandMark.blessingLevel > recentLandMark.blessingLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.神佑) + "+{0}%", (newLandMark.blessingLevel - recentLandMark.blessingLevel).ToString("F2"))));
		}
		if (newLandMark.resistanceLevel > recentLandMark.resistanceLevel)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.抵抗) + "+{0}%", (newLandMark.resistanceLevel - recentLandMark.resistanceLevel).ToString("F2"))));
		}
		if (newLandMark.activeSkillPercentageUp > recentLandMark.activeSkillPercentageUp)
		{
			returnValue.Add(new AttributeChangeSingleLine(string.Format("[FFFF00]" + LSCManager.GetLS(LSInfo.战技) + "+{0}%", (newLandMark.activeSkillPercentageUp - recentLandMark.activeSkillPercentageUp).ToString("F2"))));
		}

		return returnValue;
	}

	/// <summary>
	/// Only the base battle info is compared here; the extra landmark fields are handled by
	/// GenerateTriggeredSpecialEffectFromTwoLandMark.
	/// </summary>
	static public List<AttributeChangeSingleLine> GenerateFromTwoLandMark(AttributeChangeLandMark recentLandMark, AttributeChangeLandMark newLandMark)
	{
		List<AttributeChangeSingleLine> returnValue = new List<AttributeChangeSingleLine>();

		returnValue.AddRange(GenerateFromBaseBattleInfo(recentLandMark.thePlayerBaseBattleInfo, newLandMark.thePlayerBaseBattleInfo));

		return returnValue;
	}
	
	/// <summary>
	/// Adds one line, with the field's localized label, for each field that differs, in a fixed
	/// order; equal fields are skipped. Which AttributeChangeSingleLine overload is called follows
	/// each field's type.
	/// </summary>
	static public List<AttributeChangeSingleLine> GenerateFromBaseBattleInfo(BaseBattleInfo formerBaseBattleInfo, BaseBattleInfo recentBaseBattleInfo)
	{
		List<AttributeChangeSingleLine> returnValue = new List<AttributeChangeSingleLine>();

		if (formerBaseBattleInfo.battlePower != recentBaseBattleInfo.battlePower)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.战斗力), formerBaseBattleInfo.battlePower, recentBaseBattleInfo.battlePower));
		}
		if (formerBaseBattleInfo.HP != recentBaseBattleInfo.HP)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.生命), formerBaseBattleInfo.HP, recentBaseBattleInfo.HP));
		}
		if (formerBaseBattleInfo.damageAttack != recentBaseBattleInfo.damageAttack)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.攻击), formerBaseBattleInfo.damageAttack, recentBaseBattleInfo.damageAttack));
		}
		if (formerBaseBattleInfo.damageReduction != recentBaseBattleInfo.damageReduction)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.防御), formerBaseBattleInfo.damageReduction, recentBaseBattleInfo.damageReduction));
		}
		
		if (formerBaseBattleInfo.criticalRate != recentBaseBattleInfo.criticalRate)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.暴击等级), formerBaseBattleInfo.criticalRate, recentBaseBattleInfo.criticalRate));
		}
		if (formerBaseBattleInfo.criticalDamage != recentBaseBattleInfo.criticalDamage)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.暴击伤害), formerBaseBattleInfo.criticalDamage, recentBaseBattleInfo.criticalDamage));
		}
		if (formerBaseBattleInfo.parryRate != recentBaseBattleInfo.parryRate)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.格挡等级), formerBaseBattleInfo.parryRate, recentBaseBattleInfo.parryRate));
		}
		if (formerBaseBattleInfo.parryDamage != recentBaseBattleInfo.parryDamage)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.格挡减伤), formerBaseBattleInfo.parryDamage, recentBaseBattleInfo.parryDamage));
		}
		
		if (formerBaseBattleInfo.dps != recentBaseBattleInfo.dps)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.秒伤), formerBaseBattleInfo.dps, recentBaseBattleInfo.dps));
		}

		if (formerBaseBattleInfo.hpps != recentBaseBattleInfo.hpps)
		{
			returnValue.Add(new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.恢复), formerBaseBattleInfo.hpps, recentBaseBattleInfo.hpps));
		}

		return returnValue;
	}

	/// <summary>
	/// Requests the next queued line on the following ExternalUpdate; if the queue is empty by
	/// then, the request does nothing.
	/// </summary>
	public void OnNextLine()
	{
		needToPopUpALine = true;
	}

	/// <summary>
	/// Defers a clear to the next ExternalUpdate, where it only succeeds if no clone is still
	/// animating.
	/// </summary>
	public void OnAnimationFinished()
	{
		needToClear = true;
	}
}
