using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleSimulationResultTests
{
	BattleSimulationResultPanel p;

	public BattleSimulationResultTests()
	{
		Scene.Reset();
		p = Scene.Add<BattleSimulationResultPanel>("panel");
		p.gameObject.AddComponent<UIPanel>();
		p.leftCountPointPropRoot = Root(true);
		p.rightCountPointPropRoot = Root(false);
		Scene.Wire(p, null);
		p.getItemRoot.AddComponent<UIPanel>();
	}

	BattleSimulationResultPanelCountPointPropRoot Root(bool left)
	{
		BattleSimulationResultPanelCountPointPropRoot r = Scene.Add<BattleSimulationResultPanelCountPointPropRoot>("side", p.gameObject);
		r.theTemplate = Scene.Add<BattleSimulationResultPanelCountPointProp>("entry", r.gameObject);
		r.theTemplate.gameObject.AddComponent<Animation>();
		r.isLeft = left;
		Scene.Wire(r.theTemplate, r);
		Scene.Wire(r, p);
		return r;
	}

	static BattleSimulationOneSideCountPointStruct Info(int total, params bool[] players)
	{
		BattleSimulationOneSideCountPointStruct s = new BattleSimulationOneSideCountPointStruct();
		s.totalPoint = total;
		s.singleCountPointInfoList = players.Select(b => new BattleSimulationCountPointStruct { isPlayer = b, playerName = "P", retinueName = "R" }).ToList();
		return s;
	}

	static List<C_Item> Items(int n)
	{
		return Enumerable.Range(1, n).Select(i => new C_Item { ItemID = i, Num = 5 }).ToList();
	}

	static void Land(BattleSimulationResultPanelCountPointPropRoot r, int from = 0, int count = 9)
	{
		foreach (UICustomProp e in r.customPropList.Skip(from).Take(count))
		{
			e.SendMessage("OnTriggerPointRefresh");
			e.SendMessage("OnFlyingAnimationPlayNext");
			e.SendMessage("OnFlyingAnimationFinished");
		}
	}

	static List<string> Clips(UICustomProp e)
	{
		return e.GetComponent<Animation>().playedClips;
	}

	[Fact]
	public void NormalTallyFliesEntriesInOneByOneThenShowsMarkAndRewards()
	{
		TutorialManager.Instance.recentTutorialID = 1;
		p.SetScore(Info(4, true, false), Info(1, false), true, Items(2));
		Scene.Frames(19);
		Assert.Empty(Clips(p.leftCountPointPropRoot.customPropList[0]));
		Scene.Frames(3);
		Assert.Equal(new[] { "CountPointPropFlyingAnimation" }, Clips(p.leftCountPointPropRoot.customPropList[0]));
		Assert.Empty(Clips(p.leftCountPointPropRoot.customPropList[1]));
		Assert.Equal(new[] { "CountPointPropFlyingAnimationRightVersion" }, Clips(p.rightCountPointPropRoot.customPropList[0]));
		Land(p.rightCountPointPropRoot);
		Land(p.leftCountPointPropRoot, 0, 1);
		Scene.Frames(11);
		Assert.False(p.getItemRoot.activeSelf);
		Land(p.leftCountPointPropRoot, 1);
		Assert.Equal("P存活，+3分", p.leftCountPointPropRoot.customPropList[0].GetComponent<BattleSimulationResultPanelCountPointProp>().showingContentLabel.text);
		Assert.Equal("4 1", p.leftPointLabel.text + " " + p.rightPointLabel.text);
		Scene.Frames(11);
		Assert.True(p.winMarkRoot.activeSelf && p.getItemRoot.activeSelf && p.winRootInGetItemRoot.activeSelf);
		Assert.False(p.vsMark.activeSelf || p.countPointRoot.activeSelf || p.confirmBtnOnGetItemRoot.activeSelf);
		Assert.Single(p.winMarkAnimation.playedClips);
		Scene.Frames(11);
		Assert.True(p.confirmBtnOnGetItemRoot.activeSelf && p.replayBtnOnGetItemRoot.activeSelf);
		Assert.Equal(1, TutorialManager.Instance.recentStep);
		Assert.Equal(p.middleLeftRewardPosition, p.theRewardItem1.transform.parent);
		Assert.Equal(p.middleRightRewardPosition, p.theRewardItem2.transform.parent);
		Assert.False(p.theRewardItem3.gameObject.activeSelf);
	}

	[Fact]
	public void SideWithNoEntriesCountsAsFinished()
	{
		p.SetScore(Info(3, true), Info(1), false, Items(0));
		Scene.Frames(22);
		Land(p.leftCountPointPropRoot);
		Scene.Frames(11);
		Assert.True(p.loseMarkRoot.activeSelf && p.loseRootInGetItemRoot.activeSelf);
		Assert.False(p.winMarkRoot.activeSelf);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void GreatWinOrEpicFailPlaysItsEffectThenTheGetItemPhase(bool win)
	{
		p.SetScore(Info(win ? 3 : 0, true), Info(win ? 0 : 3, true), win, Items(1));
		Assert.False(p.leftPointInfo.activeSelf || p.rightPointInfo.activeSelf);
		Scene.Frames(22);
		Assert.Equal(win, p.greatWinRoot.activeSelf);
		Assert.Equal(!win, p.epicFailRoot.activeSelf);
		Assert.Single((win ? p.greateWinAnimation : p.epicFailAnimation).playedClips);
		p.SendMessage("OnDuangDuangDuangDuangAnimationFinished");
		Assert.False(p.greatWinOrEpicFailRoot.activeSelf || p.countPointRoot.activeSelf);
		Assert.Equal(win, p.winRootInGetItemRoot.activeSelf);
		Scene.Frames(11);
		Assert.True(p.confirmBtnOnGetItemRoot.activeSelf);
		Assert.Equal(win, p.winMarkRoot.activeSelf);
		Assert.Equal(!win, p.loseMarkRoot.activeSelf);
	}

	[Theory]
	[InlineData(1, "middleRewardPosition - -")]
	[InlineData(3, "leftRewardPosition middleRewardPosition rightRewardPosition")]
	[InlineData(4, "- - -")]
	public void RewardsAreCentredOrHidden(int count, string slots)
	{
		p.ApplyRewardItem(Items(count));
		GeneralItem[] items = { p.theRewardItem1, p.theRewardItem2, p.theRewardItem3 };
		Assert.Equal(slots, string.Join(" ", items.Select(i => i.gameObject.activeSelf ? i.transform.parent.name : "-")));
	}
}
