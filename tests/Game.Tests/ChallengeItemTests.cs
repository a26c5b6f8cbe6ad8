using UnityEngine;
using Xunit;

public class ChallengeItemTests
{
	UIMain ui;
	GameObject wait;
	ChallengeItemClick item;

	public ChallengeItemTests()
	{
		ui = Scene.MainScene(out wait);
		item = Scene.Add<ChallengeItemClick>("Item");
		item.limitTimesLabel = Scene.Add<UILabel>("Limit", item.gameObject);
		item.vipLevelUPTimesLabel = Scene.Add<UILabel>("Vip", item.gameObject);
	}

	[Fact]
	public void TriesLeftAndArenaClick()
	{
		item.ApplyInfo(new C_ChallengeInfo { totalTimes = 5, battleTimes = 2 });
		Assert.Equal("还剩次数：3/5", item.limitTimesLabel.text);
		Assert.False(item.vipLevelUPTimesLabel.gameObject.activeSelf);
		item.challengeItemID = 3;
		item.ChallengeItemBtnClick();
		Assert.True(wait.activeSelf);
		Assert.Equal("GetCurrentOpponent", TestServer.Next());
	}

	[Fact]
	public void UnlockedIdsReachTheirResult()
	{
		GameData.Instance.playerInfo.unlockedFunctionIds.AddRange(new int[] { 7, 8, 9, 40, 42, 45, 46 });
		object[,] rows = { { 2, UIState.SecretPlaceState }, { 5, UIState.GoblinsTreasuresState }, { 8, UIState.GrandSecret }, { 9, UIState.WantedBossState }, { 4, "SendEnterDamageLadder" }, { 10, "SendEnterSurvivorTrial" }, { 11, "SendEnterSkillBattle" } };
		for (int i = 0; i < rows.GetLength(0); i++)
		{
			wait.SetActive(false);
			item.challengeItemID = (int)rows[i, 0];
			item.ChallengeItemBtnClick();
			bool sends = rows[i, 1] is string;
			Assert.Equal(sends, wait.activeSelf);
			Assert.Equal(rows[i, 1], sends ? TestServer.Next() : (object)ui.RecentUISTate);
		}
	}

	[Fact]
	public void LockedOrUnknownIdDoesNothing()
	{
		GameData.Instance.playerInfo.unlockedFunctionIds.AddRange(new int[] { 10, 7, 40, 42, 45, 46 });
		foreach (int id in new int[] { 4, 5, 6, 1 })
		{
			item.challengeItemID = id;
			item.ChallengeItemBtnClick();
		}
		Assert.False(wait.activeSelf);
		Assert.Equal(UIState.MainState, ui.RecentUISTate);
		Assert.Null(TestServer.Next(300));
	}
}
