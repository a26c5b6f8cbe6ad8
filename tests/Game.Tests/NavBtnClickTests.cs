using UnityEngine;
using Xunit;

public class NavBtnClickTests
{
	UIMain ui;
	GameObject wait;
	NavBtnClick btn;

	public NavBtnClickTests()
	{
		ui = Scene.MainScene(out wait);
		ui.theUIMainMoreBtn = Scene.Add<UIMainMoreBtn>("More", ui.gameObject);
		btn = Scene.Add<NavBtnClick>("Btn");
	}

	void Click(int nav, int skill)
	{
		btn.navBtn = nav;
		btn.playerSkillBtnNum = skill;
		btn.gameObject.SendMessage("OnClick");
	}

	void Unlock(params int[] ids)
	{
		GameData.Instance.playerInfo.unlockedFunctionIds.AddRange(ids);
	}

	[Fact]
	public void MoreButtonOpensAfterCloseAnimation()
	{
		Unlock(22);
		TutorialManager.Instance.recentTutorialID = 1;
		Click(0, 8);
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		Scene.Frames(6);
		Assert.Equal(UIState.MineState, ui.RecentUISTate);
		Assert.Equal(1, TutorialManager.Instance.recentStep);
	}

	[Fact]
	public void StateButtonsAndHistoryClear()
	{
		object[,] rows = { { 1, 0, UIState.MainState }, { 20, 0, UIState.RechargeState }, { 21, 0, UIState.FirstChargeRewardState }, { 23, 0, UIState.CouponState }, { 0, -1, UIState.MainState }, { 0, 1, UIState.EquipmentListState }, { 0, 2, UIState.SmeltState }, { 0, 3, UIState.RetinueListState }, { 0, 14, UIState.FriendState }, { 0, 19, UIState.ChatState }, { 3, 0, UIState.RetinueDetailState }, { 4, 0, UIState.ShopState }, { 6, 0, UIState.LevelSelectState } };
		for (int i = 0; i < rows.GetLength(0); i++)
		{
			ui.FadeToUIState(UIState.OptionState);
			Click((int)rows[i, 0], (int)rows[i, 1]);
			Assert.Equal((UIState)rows[i, 2], ui.RecentUISTate);
			ui.ReturnToLastUIState();
			Assert.Equal(i < 10 ? UIState.OptionState : UIState.MainState, ui.RecentUISTate);
		}
	}

	[Fact]
	public void LeadingAndChallengeToggleBackToMain()
	{
		for (int nav = 2; nav <= 5; nav += 3)
		{
			Click(nav, 0);
			Assert.Equal(nav == 2 ? UIState.LeadingState : UIState.ChallengeState, ui.RecentUISTate);
			Click(nav, 0);
			Assert.Equal(UIState.MainState, ui.RecentUISTate);
		}
	}

	[Fact]
	public void RequestButtonsWaitAndSend()
	{
		Unlock(37, 21, 27, 43, 53, 52);
		object[,] rows = { { 24, 0, "Send_TimesTarget_GetInfo" }, { 0, 4, "SEND_MAIL_GET_LIST 0" }, { 0, 6, "SEND_ENTER_ACTIVITY" }, { 0, 9, "SEND_ACHIEVEMENT_GET_INFO" }, { 0, 10, "SEND_VITALITY_GET_INFO" }, { 0, 22, "SendPlanesEnter" }, { 0, 23, "SendOverServerRequest" }, { 0, 7, "SendSecretStoreRefresh 2 True 1" }, { 0, 11, "SendEnterMysteryCave" }, { 0, 16, "SendWishRank" }, { 0, 20, "Send_GetBeliefInfo" }, { 0, 21, "SendEnterAlchemy" } };
		for (int i = 0; i < rows.GetLength(0); i++)
		{
			wait.SetActive(false);
			Click((int)rows[i, 0], (int)rows[i, 1]);
			Scene.Frames(6);
			Assert.True(wait.activeSelf);
			Assert.Equal((string)rows[i, 2], TestServer.Next());
		}
	}

	[Fact]
	public void MorePanelScreensAndTutorial()
	{
		Unlock(23, 26, 41, 47, 44, 64);
		TutorialManager.Instance.recentTutorialID = 1;
		object[,] rows = { { 0, 5, UIState.SmeltState }, { 0, 12, UIState.BlackMarketeerState }, { 0, 13, UIState.GambleStoneState }, { 0, 15, UIState.GuildState }, { 0, 18, UIState.EnchantState }, { 25, 0, UIState.RelicPalaceState }, { 0, 17, UIState.OptionState }, { 22, 0, UIState.NoticeState } };
		for (int i = 0; i < rows.GetLength(0); i++)
		{
			int step = TutorialManager.Instance.recentStep;
			ui.FadeToUIState(UIState.FriendState);
			Click((int)rows[i, 0], (int)rows[i, 1]);
			Scene.Frames(6);
			Assert.Equal((UIState)rows[i, 2], ui.RecentUISTate);
			Assert.Equal(step + (i < 6 ? 1 : 0), TutorialManager.Instance.recentStep);
		}
		ui.ReturnToLastUIState();
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
	}

	[Fact]
	public void LockedFunctionDoesNothing()
	{
		Click(25, 10);
		Click(0, 8);
		Scene.Frames(6);
		Assert.True(ui.theUIMainMoreBtn.gameObject.activeSelf);
		Assert.False(wait.activeSelf);
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		Assert.Null(TestServer.Next(300));
	}

	[Fact]
	public void SevenDayLoadsItsPanelBeforeBothRequests()
	{
		Click(7, 0);
		Assert.True(wait.activeSelf);
		Assert.Same(ui.transform, ui.theSevenDayTargetPanel.transform.parent);
		Assert.Equal("SEND_SEVEN_DAYS_STORE_GET_INFO", TestServer.Next());
		Assert.Equal("SEND_SEVEN_DAYS_TARGET_GET_IFNO", TestServer.Next());
	}
}
