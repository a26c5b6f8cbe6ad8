/*
 * Fills and animates the peak battle result screen from a C_PeakBattleResultResponse.
 * SetBattleResult shows the panel and starts its Animation. It also caches the reward list, sets
 * the win or lose roots and the points line, shows the portrait of the retinue picked by br1Index,
 * and sets the br2 hint. OnAnimationFinished has to come after SetBattleResult, because it reads
 * the cached rewards, fills the reward root and fades the reward panel in before starting the
 * second animation. The three GetBR2 helpers turn a br2Type into hint text and an icon sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public class PeakBattleResultPanel : MonoBehaviour 
{	
	public GameObject winRoot;
	public GameObject loseRoot;
	public UILabel goldChangeLabel;
	public UILabel ptsChangeLabel;
	public UIPanel getRewardPanel;
	public BattleResultPanelRewardItemRoot theRewardRoot;
	public Animation secondPartAnimation;

	public UISprite br1Icon;	
	public UILabel br1Label;		//左上角随从的属性评比
	public GameObject MVPMark;		
	public UISprite br2Icon;
	public UILabel br2Label;
	public GameObject br2Root;

	/// <summary>
	/// Holds the rewards between SetBattleResult and OnAnimationFinished. It is cleared on each new
	/// result, so items from an earlier battle never carry over.
	/// </summary>
	List<C_Item> rewardItemListCache = new List<C_Item>();

	void Show()
	{
		gameObject.SetActive(true);
	}
	
	public void SetBattleResult(C_PeakBattleResultResponse response)
	{
		// A winner value of 1 counts as a win; any other value shows the lose layout.
		bool isWin = response.winner == 1;

		Show();
		GetComponent<Animation>().Play();
		rewardItemListCache.Clear();
		if(response.rewards != null)
		{
			rewardItemListCache.AddRange(response.rewards);
		}

		// The reward panel starts invisible; OnAnimationFinished fades it to full alpha over two
		// seconds.
		getRewardPanel.alpha = 0.0f;
		transform.localPosition = Vector3.zero;

		winRoot.SetActive(isWin);
		loseRoot.SetActive(!isWin);

		if(PVPBattleManager.Instance.battleType == PeakBattleType.PeakArena)
		{
			// Colour tag for the points change: green when gained, red when lost, white when
			// unchanged. The '+' is added only for positive changes, since negative numbers print
			// their own minus. So ptsNew 1200 with ptsChange -15 ends in '1200[FF0000](-15)', and
			// a change of 0 gives '[FFFFFF](0)'.
			string tempString = "[FFFFFF]";
			if(response.ptsChange > 0)
				tempString = "[00FF00]";
			else if(response.ptsChange < 0)
				tempString = "[FF0000]";
			ptsChangeLabel.gameObject.SetActive(true);
			ptsChangeLabel.text = LSCManager.GetLS(LSInfo.当前积分) + "：" + response.ptsNew + tempString + "("+(response.ptsChange <= 0?string.Empty:"+")+response.ptsChange+")";
		}
		else
		{
			ptsChangeLabel.gameObject.SetActive(false);
		}
		// When no retinue matches br1Index these defaults stay, so the retinue config for id 0 is
		// looked up. Type 1 reads the retinue config and type 2 the peak monster config; any other
		// type leaves the icon as it was.
		int id = 0;
		int type = 1;
		foreach(C_PVPRetinueResponse retinueResponse in response.retinues)
		{
			if(response.br1Index == retinueResponse.index)
			{
				id = retinueResponse.retinueId;
				type = retinueResponse.type;
				break;
			}
		}
		if(type == 1)
		{
			br1Icon.spriteName = RetinueConfigManger.GetRetinueConfig(id).portrait;
		}
		else if(type == 2)
		{
			br1Icon.spriteName = PeakMonsterConfigManager.GetPeakMonsterConfig(id).portrait;
		}

		br1Label.text = response.br1Value;
		// The MVP mark appears only on a win.
		MVPMark.SetActive(isWin);

		//显示小提示
		if(isWin || response.br2Type == (int)PeakBattleBR2Type.None)//赢了不用提示，小BOSS不需要提示
		{
			br2Root.SetActive(false);
		}
		else
		{
			br2Root.SetActive(true);

			br2Icon.spriteName = GetBR2Icon(response.br2Type);
			br2Label.text = string.Format(LSCManager.GetLS(LSInfo.你的FDD7940_远远低于对手_你可以在FDD794_1_来强化这项属性),GetBR2AttributeName(response.br2Type),GetBR2SystemName(response.br2Type));
		}
	}

	/// <summary>
	/// GetBR2SystemName, GetBR2AttributeName and GetBR2Icon switch over the same PeakBattleBR2Type
	/// values. A new type has to be added to all three, or its hint shows 'not found'.
	/// </summary>
	string GetBR2SystemName(int br2Type)
	{
		switch(br2Type)
		{
		case (int)PeakBattleBR2Type.RetinueQua:
			return LSCManager.GetLS(LSInfo.随从神格);
		case (int)PeakBattleBR2Type.RetinueAwaken:
			return LSCManager.GetLS(LSInfo.随从觉醒);
		case (int)PeakBattleBR2Type.RetinueStar:
			return LSCManager.GetLS(LSInfo.随从升星);
		case (int)PeakBattleBR2Type.RetinueResonance:
			return LSCManager.GetLS(LSInfo.随从共鸣);
		case (int)PeakBattleBR2Type.RetinueBrighten:
			return LSCManager.GetLS(LSInfo.随从辉映);
		case (int)PeakBattleBR2Type.EquipmentStar:
			return LSCManager.GetLS(LSInfo.装备升星);
		case (int)PeakBattleBR2Type.EquipmentResonance:
			return LSCManager.GetLS(LSInfo.装备共鸣);
		case (int)PeakBattleBR2Type.EquipmentBrighten:
			return LSCManager.GetLS(LSInfo.装备辉映);
		case (int)PeakBattleBR2Type.Reborn:
			return LSCManager.GetLS(LSInfo.主角转生);
		default:
			return "not found";
		}
	}

	string GetBR2AttributeName(int br2Type)
	{
		switch(br2Type)
		{
		case (int)PeakBattleBR2Type.RetinueQua:
			return LSCManager.GetLS(LSInfo.随从总资质);
		case (int)PeakBattleBR2Type.RetinueAwaken:
			return LSCManager.GetLS(LSInfo.总觉醒等级);
		case (int)PeakBattleBR2Type.RetinueStar:
			return LSCManager.GetLS(LSInfo.随从总星标);
		case (int)PeakBattleBR2Type.RetinueResonance:
			return LSCManager.GetLS(LSInfo.随从总共鸣);
		case (int)PeakBattleBR2Type.RetinueBrighten:
			return LSCManager.GetLS(LSInfo.随从总辉映);
		case (int)PeakBattleBR2Type.EquipmentStar:
			return LSCManager.GetLS(LSInfo.装备总星标);
		case (int)PeakBattleBR2Type.EquipmentResonance:
			return LSCManager.GetLS(LSInfo.装备总共鸣);
		case (int)PeakBattleBR2Type.EquipmentBrighten:
			return LSCManager.GetLS(LSInfo.装备总辉映);
		case (int)PeakBattleBR2Type.Reborn:
			return LSCManager.GetLS(LSInfo.转生次数);
		default:
			return "not found";
		}
	}

	/// <summary>
	/// The five retinue types share one sprite, the three equipment types share another, and Reborn
	/// has its own.
	/// </summary>
	string GetBR2Icon(int br2Type)
	{
		switch(br2Type)
		{
		case (int)PeakBattleBR2Type.RetinueQua://随从系统
		case (int)PeakBattleBR2Type.RetinueAwaken:
		case (int)PeakBattleBR2Type.RetinueStar:
		case (int)PeakBattleBR2Type.RetinueResonance:
		case (int)PeakBattleBR2Type.RetinueBrighten:
			return "RetinueListBtn";
		case (int)PeakBattleBR2Type.EquipmentStar://装备系统
		case (int)PeakBattleBR2Type.EquipmentResonance:
		case (int)PeakBattleBR2Type.EquipmentBrighten:
			return "EquipmentBtn";
		case (int)PeakBattleBR2Type.Reborn://主角转生
			return "LeadingBtn";
		default:
			return "not found";
		}
	}

	/// <summary>
	/// The reward root is filled only now, from the cache built in SetBattleResult.
	/// </summary>
	public void OnAnimationFinished()
	{
		theRewardRoot.ApplyInfo(rewardItemListCache);

		TweenAlpha.Begin(getRewardPanel.gameObject, 2.0f, 1.0f);
		
		secondPartAnimation.Play();
	}
	public void PlayParticle()
	{
	}
}
