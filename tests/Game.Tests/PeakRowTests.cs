using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PeakRowTests
{
	GameObject wait;
	UIMain ui;

	public PeakRowTests()
	{
		ui = Scene.MainScene(out wait);
	}

	static T W<T>(GameObject parent) where T : Component
	{
		T c = Scene.Add<T>(typeof(T).Name, parent);
		Scene.Wire(c, null);
		return c;
	}

	static C_Item I(int id, double num)
	{
		return new C_Item { ItemID = id, Num = num };
	}

	static string Sprites(PeakRankItem r)
	{
		return r.RankIcon.spriteName + " " + r.Icon.spriteName + " " + r.Border.spriteName;
	}

	[Fact]
	public void RankRowShowsSelfAndOthers()
	{
		C_RankListResponseDetail d = new C_RankListResponseDetail { serverName = "S1", playerName = "Bob", damage = 1234.9, reborns = 3, rank = 3, isMale = true, hitNum = 3, rewardItems = { Items = { new C_RewardItem { Type = REWARD_ITEM_TYPE.WarriorGold, Num = 40 }, new C_RewardItem { Type = REWARD_ITEM_TYPE.PeakGold, Num = 7 } } } };
		PeakRankItem r = W<PeakRankItem>(null);
		r.Init(d, true);
		Assert.Equal("S1. Bob", r.Name.text);
		Assert.Equal(Color.green, r.Name.color);
		Assert.Equal("1234", r.Points.text);
		Assert.Equal("3 转", r.Level.text);
		Assert.Equal("", r.RankNum.text);
		Assert.Equal("icon3 MalePortrait ItemBack3", Sprites(r));
		Assert.Equal("40", r.Reward1.text);
		Assert.Equal("7", r.Reward2.text);
		Assert.True(r.reward1Root.activeSelf && r.reward2Root.activeSelf);
		r.Init(new C_RankListResponseDetail { rank = 4, rewardItems = { Items = { d.rewardItems.Items[1] } } }, false);
		Assert.Equal(Color.yellow, r.Name.color);
		Assert.Equal("4", r.RankNum.text);
		Assert.Equal("icon4 FemalePortrait ItemBack", Sprites(r));
		Assert.False(r.reward1Root.activeSelf);
		Assert.True(r.reward2Root.activeSelf);
	}

	PeakRewardItem Reward(PeakArenaPanel panel, C_PARewardInfo info)
	{
		PeakRewardItem r = W<PeakRewardItem>(null);
		r.GetIcon2.SetActive(false);
		r.RewardItem2.gameObject.SetActive(false);
		r.Init(info, panel);
		return r;
	}

	[Fact]
	public void FinishedMilestoneIsClaimed()
	{
		PeakArenaPanel panel = Scene.Add<PeakArenaPanel>("Panel");
		C_PARewardInfo info = new C_PARewardInfo { id = 7, type = 1, reachNum = 10, totalNum = 10, rewards = new List<C_Item> { I(1, 5), I(2, 3) } };
		PeakRewardItem r = Reward(panel, info);
		Assert.Equal("胜利次数", r.titleLabel.text);
		Assert.Equal("10/10", r.CurPCTNum.text);
		Assert.Equal("item_2", r.RewardItem2.iconSprite.spriteName);
		Assert.Equal("btn1", r.GetRewardBtn.normalSprite);
		r.OnGetRewardBtnClick();
		Assert.Same(r, panel.operatingRewardItem);
		Assert.True(wait.activeSelf);
		Assert.Equal("SendPeakArenaGetReward 7", TestServer.Next());
		r.ReceiveReward();
		Assert.True(info.hasGot && r.GetIcon1.activeSelf && r.GetIcon2.activeSelf);
		Assert.False(r.GetRewardBtn.gameObject.activeSelf);
	}

	[Fact]
	public void UnfinishedOrClaimedMilestone()
	{
		PeakArenaPanel panel = Scene.Add<PeakArenaPanel>("Panel");
		PeakRewardItem r = Reward(panel, new C_PARewardInfo { type = 9, reachNum = 9, totalNum = 10, rewards = new List<C_Item> { I(1, 5) } });
		Assert.Equal("9", r.titleLabel.text);
		Assert.False(r.RewardItem2.gameObject.activeSelf);
		Assert.Equal("btn2", r.GetRewardBtn.normalSprite);
		r.OnGetRewardBtnClick();
		Assert.Null(panel.operatingRewardItem);
		Assert.False(wait.activeSelf);
		r.ReceiveReward();
		Assert.True(r.GetIcon1.activeSelf);
		Assert.False(r.GetIcon2.activeSelf);
		r.Init(new C_PARewardInfo { type = 2, hasGot = true, rewards = new List<C_Item> { I(1, 5) } }, panel);
		Assert.Equal("挑战次数", r.titleLabel.text);
		Assert.False(r.GetRewardBtn.gameObject.activeSelf);
		r.Init(new C_PARewardInfo { type = 3 }, panel);
		Assert.Equal("积分达到", r.titleLabel.text);
	}

	PeakShopItem Shop()
	{
		PeakShopItem s = W<PeakShopItem>(null);
		s.rewardGeneralItems = new GeneralItem[] { W<GeneralItem>(s.gameObject), W<GeneralItem>(s.gameObject), W<GeneralItem>(s.gameObject) };
		s.exchangeItemCountLabel = new UILabel[] { W<UILabel>(s.gameObject), W<UILabel>(s.gameObject) };
		return s;
	}

	static string Buttons(PeakShopItem s)
	{
		return (s.claimRewardBtn.activeSelf ? "claim" : "") + (s.notAchievedBtn.activeSelf ? "not" : "") + (s.claimedMark.activeSelf ? "done" : "");
	}

	static C_PAShopInfo Offer(int total, int grade, params C_Item[] sources)
	{
		return new C_PAShopInfo { id = 4, totalTimes = total, exchangeTimes = 2, gradeNeeded = grade, targetItems = new List<C_Item> { I(1001, 1) }, sourceItems = new List<C_Item>(sources) };
	}

	[Fact]
	public void ShopEntryExchangesAndRedraws()
	{
		GameData.Instance.playerInfo.items.AddRange(new[] { I(4, 30), I(5, 2), I(4, 20) });
		C_PAShopInfo info = Offer(5, 1, I(4, 40), I(5, 2));
		PeakShopItem s = Shop();
		s.ApplyInfo(info, 1);
		Assert.Equal("[ffd995]剩余: [-]3/5", s.progressLabel.text);
		Assert.True(s.andIconObj.activeSelf && s.rewardGeneralItems[2].gameObject.activeSelf);
		Assert.Equal("item_1001", s.rewardGeneralItems[0].iconSprite.spriteName);
		Assert.Equal("50/40", s.exchangeItemCountLabel[0].text);
		Assert.Equal("claim", Buttons(s));
		s.OnClaimRewardBtnClicked();
		Assert.True(wait.activeSelf);
		Assert.Equal("SendPeakArenaExchange 4", TestServer.Next());
		s.OnServerConfirmed();
		Assert.Equal("[ffd995]剩余: [-]2/5", s.progressLabel.text);
		Assert.Single(AttributeChangeManager.attributeChangeSingleLineQueue);
		s.OnServerConfirmed();
		s.OnClaimRewardBtnClicked();
		Assert.NotNull(TestServer.Next());
		s.OnServerFailedConfirmed();
		s.OnServerConfirmed();
		Assert.Equal(3, info.exchangeTimes);
		Assert.Single(AttributeChangeManager.attributeChangeSingleLineQueue);
		GameData.Instance.playerInfo.items.Clear();
		s.Refresh();
		Assert.Equal("0/40", s.exchangeItemCountLabel[0].text);
		Assert.Equal("数量不足", s.notAchievedLabel.text);
		Assert.Equal("not", Buttons(s));
	}

	[Fact]
	public void ShopButtonStatesInOrderAndBlockedClick()
	{
		GeneralPopUpPanel box = ui.theGeneralPopUpPanel = W<GeneralPopUpPanel>(ui.gameObject);
		PeakShopItem s = Shop();
		s.ApplyInfo(Offer(2, 5, I(4, 1)), 1);
		Assert.Equal("done", Buttons(s));
		s.OnClaimRewardBtnClicked();
		Assert.Equal("提示 兑换次数已用完", box.titleLabel.text + " " + box.contentLabel.text);
		Assert.False(box.cancelBtn.activeSelf || wait.activeSelf);
		s.ApplyInfo(Offer(-1, 2, I(4, 1)), 1);
		Assert.Equal("[ffd995]剩余: [-]无限", s.progressLabel.text);
		Assert.False(s.andIconObj.activeSelf || s.rewardGeneralItems[2].gameObject.activeSelf);
		Assert.Equal("白银需要", s.notAchievedLabel.text);
		Assert.Equal("not", Buttons(s));
		s.ApplyInfo(Offer(-1, 2), 2);
		Assert.Equal("claim", Buttons(s));
	}
}
