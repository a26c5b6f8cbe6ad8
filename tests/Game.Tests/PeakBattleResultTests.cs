using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PeakBattleResultTests
{
	PeakBattleResultPanel p;

	public PeakBattleResultTests()
	{
		Scene.Reset();
		p = Scene.Add<PeakBattleResultPanel>("result");
		p.gameObject.AddComponent<Animation>();
		Scene.Wire(p, null);
		Scene.Wire(p.theRewardRoot.theTemplate.gameObject.AddComponent<GeneralItem>(), null);
	}

	static C_PeakBattleResultResponse Response(int winner, int ptsChange, int br2Type)
	{
		C_PeakBattleResultResponse r = new C_PeakBattleResultResponse { winner = winner, ptsNew = 1200, ptsChange = ptsChange, br1Index = winner, br1Value = "9999", br2Type = br2Type };
		r.retinues.Add(new C_PVPRetinueResponse { index = 0, retinueId = 1, type = 1 });
		r.retinues.Add(new C_PVPRetinueResponse { index = 1, retinueId = 3, type = 2 });
		r.rewards.Add(new C_Item { ItemID = 2, Num = 30 });
		r.rewards.Add(new C_Item { ItemID = 5, Num = 1 });
		return r;
	}

	[Fact]
	public void WinShowsPointsAndBestMonsterThenRewardsAfterTheAnimation()
	{
		p.SetBattleResult(Response(1, 35, 3));
		Assert.True(p.winRoot.activeSelf && p.MVPMark.activeSelf);
		Assert.False(p.loseRoot.activeSelf || p.br2Root.activeSelf);
		Assert.Equal("当前积分：1200[00FF00](+35)", p.ptsChangeLabel.text);
		Assert.Equal("peakmonster_3 9999", p.br1Icon.spriteName + " " + p.br1Label.text);
		Assert.Single(p.GetComponent<Animation>().playedClips);
		Assert.Empty(p.theRewardRoot.customPropList);
		p.SendMessage("OnAnimationFinished");
		Assert.Equal("item_5", p.theRewardRoot.customPropList[1].GetComponent<GeneralItem>().iconSprite.spriteName);
		Assert.Single(p.secondPartAnimation.playedClips);
		Assert.Equal(0f, p.getRewardPanel.alpha);
		Scene.Frames(41);
		Assert.Equal(1f, p.getRewardPanel.alpha);
	}

	[Theory]
	[InlineData(-20, 3, "当前积分：1200[FF0000](-20)", "RetinueListBtn 你的[FDD794]随从总星标[-]远远低于对手，你可以在[FDD794]随从升星[-]来强化这项属性")]
	[InlineData(0, 0, "当前积分：1200[FFFFFF](0)", null)]
	[InlineData(0, 9, null, "LeadingBtn 你的[FDD794]转生次数[-]远远低于对手，你可以在[FDD794]主角转生[-]来强化这项属性")]
	public void LossAfterAMonsterWinShowsTheWeaknessTipPointsAndNoOldRewards(int ptsChange, int br2Type, string pts, string tip)
	{
		PVPBattleManager.Instance.battleType = PeakBattleType.PeakMonster;
		p.SetBattleResult(Response(1, 35, 0));
		PVPBattleManager.Instance.battleType = pts == null ? PeakBattleType.PeakMonster : PeakBattleType.PeakArena;
		C_PeakBattleResultResponse r = Response(0, ptsChange, br2Type);
		r.rewards = null;
		p.SetBattleResult(r);
		Assert.True(p.loseRoot.activeSelf);
		Assert.False(p.winRoot.activeSelf || p.MVPMark.activeSelf);
		Assert.Equal("retinue_1", p.br1Icon.spriteName);
		Assert.Equal(pts != null, p.ptsChangeLabel.gameObject.activeSelf);
		Assert.Equal(tip != null, p.br2Root.activeSelf);
		if (pts != null)
		{
			Assert.Equal(pts, p.ptsChangeLabel.text);
		}
		if (tip != null)
		{
			Assert.Equal(tip, p.br2Icon.spriteName + " " + p.br2Label.text);
		}
		p.SendMessage("OnAnimationFinished");
		Assert.Empty(p.theRewardRoot.customPropList);
	}
}
