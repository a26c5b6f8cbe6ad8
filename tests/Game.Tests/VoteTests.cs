/*
 * Covers the plane battle vote detail pop-up: opening it from the list, its labels and toggles,
 * sending a vote after confirmation, refreshing the count, and closing back through the list to
 * MainState. The setup applies PlaneSceneBuilder.Vote data in GuildState and clicks the second
 * prop, so each test starts with the detail open.
 */
using UnityEngine;
using Xunit;

public class VoteTests
{
	PlaneBattlePanelVoteTargetPopUp list;
	PlaneBattlePanelVoteTargetDetailPopUp detail;

	public VoteTests()
	{
		Scene.Reset();
		TestServer.Start();
		PlaneBattlePanel panel = PlaneSceneBuilder.Build();
		UIMain.Instance.FadeToUIState(UIState.GuildState);
		panel.ApplyInfo(PlaneSceneBuilder.Vote());
		list = panel.voteRoot.voteTargetPopUp;
		detail = panel.voteRoot.voteTargetDetailPopUp;
		list.theVoteTargetPropRoot.customPropList[1].SendMessage("OnClick");
	}

	[Fact]
	public void PropOpensDetailVoteConfirmSendsAndClosingGoesBackStepByStep()
	{
		Assert.False(list.gameObject.activeSelf);
		Assert.True(detail.gameObject.activeSelf);
		Assert.Equal(new string[] { "5", "3", "B", "9", "40", "M", "深渊领主", "item_2" }, new string[] { detail.voteValueLabel.text, detail.recentVoteCountLabel.text, detail.planeNameLabel.text, detail.planeIcon.spriteName, detail.planeSizeLabel.text, detail.mainTargetLabel.text, detail.bossNameLabel.text, detail.productSprite[0].iconSprite.spriteName });
		Assert.Equal(new bool[] { false, true, true, false, true, false }, new bool[] { detail.planeIndividualGO.activeSelf, detail.planeCrossGO.activeSelf, detail.guildMasterAlreadyVotedMark.activeSelf, detail.productSprite[1].gameObject.activeSelf, detail.voteBtnNormal.activeSelf, detail.voteBtnGray.activeSelf });

		detail.OnVoteBtnClicked();
		UIMain.Instance.theGeneralPopUpPanel.OnConfirmBtnClicked();
		Assert.True(GameMain.instance.waitServerPanel.activeSelf);
		Assert.Equal("SendPlanesVote 9", TestServer.Next());

		C_PlanesVote again = PlaneSceneBuilder.Vote();
		// After the reverse, the shown entry is first in the list, so the count of 4 shows that
		// the refresh finds its entry wherever it sits.
		again.planesVoteInfoList.Reverse();
		again.planesVoteInfoList[0].votes = 4;
		detail.Refresh(again);
		Assert.Equal("4", detail.recentVoteCountLabel.text);

		detail.OnCloseBtnClicked();
		Scene.Frames(3, 0.1f);
		Assert.False(detail.gameObject.activeSelf);
		Assert.True(list.gameObject.activeSelf);
		list.OnCloseBtnClicked();
		Scene.Frames(3, 0.1f);
		Assert.False(list.gameObject.activeSelf);
		Assert.Equal(UIState.MainState, UIMain.Instance.RecentUISTate);
	}

	[Fact]
	public void VotedStateGreysButtonWhileCancelAndUnmatchedRefreshChangeNothing()
	{
		// haveVoted changes nothing until a refresh contains the shown entry; the first refresh
		// lacks it, so the count stays 3 and the normal button stays on.
		UIMain.Instance.thePlaneBattlePanel.voteRoot.planesVoteInfo.haveVoted = true;
		C_PlanesVote other = PlaneSceneBuilder.Vote();
		other.planesVoteInfoList.RemoveAt(1);
		other.planesVoteInfoList[0].votes = 4;
		detail.Refresh(other);
		Assert.Equal("3", detail.recentVoteCountLabel.text);
		Assert.True(detail.voteBtnNormal.activeSelf);
		detail.Refresh(PlaneSceneBuilder.Vote());
		Assert.False(detail.voteBtnNormal.activeSelf);
		Assert.True(detail.voteBtnGray.activeSelf);
		detail.OnVoteBtnClicked();
		UIMain.Instance.theGeneralPopUpPanel.OnCancelBtnClicked();
		Assert.False(GameMain.instance.waitServerPanel.activeSelf);
		// A null from Next(300) means no request line reached the listener within 300 ms after the
		// cancel.
		Assert.Null(TestServer.Next(300));
	}
}
