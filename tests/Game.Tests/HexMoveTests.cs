using UnityEngine;
using Xunit;

public class HexMoveTests
{
	PlaneBattlePanel panel;
	C_EnterPlanesPVE battle = PlaneSceneBuilder.Battle();
	PlaneBattlePanelBattleHexKoma koma;

	public HexMoveTests()
	{
		Scene.Reset();
		TestServer.Start();
		panel = PlaneSceneBuilder.Build();
		panel.ApplyInfo(battle);
		koma = panel.battleRoot.theHexRoot.playerKoma;
	}

	[Fact]
	public void NeighbourClickSendsMoveAndAnswerSlidesTokenUnderBafflePlate()
	{
		PlaneSceneBuilder.Tile(54).SendMessage("OnClick");
		PlaneSceneBuilder.Tile(103).SendMessage("OnClick");
		PlaneSceneBuilder.Tile(53).SendMessage("OnClick");
		Assert.Equal("SendPlaneMove 53", TestServer.Next());
		Assert.Null(TestServer.Next(300));

		panel.battleRoot.OnServerMoveResponse(new C_PVEMoveResponse { sp = 7, landInfo = PlaneSceneBuilder.lands[53] });
		Assert.Equal(7, battle.pveInfo.SP);
		Assert.Equal(53, battle.pveInfo.playerPosID);
		Assert.Same(PlaneSceneBuilder.Tile(53).transform, koma.transform.parent);
		PlaneSceneBuilder.Near(new Vector3(-100, 0, 0), koma.transform.localPosition);
		Assert.True(UIMain.Instance.theBafflePlate.activeSelf);
		Scene.Frames(3, 0.1f);
		PlaneSceneBuilder.Near(new Vector3(-75, 0, 0), koma.transform.localPosition);
		PlaneSceneBuilder.Near(new Vector3(1.25f, 1.25f, 1), koma.transform.localScale);
		Assert.True(UIMain.Instance.theBafflePlate.activeSelf);
		Scene.Frames(4, 0.1f);
		PlaneSceneBuilder.Near(Vector3.zero, koma.transform.localPosition);
		PlaneSceneBuilder.Near(Vector3.one, koma.transform.localScale);
		Assert.False(UIMain.Instance.theBafflePlate.activeSelf);
	}

	[Fact]
	public void AnswerForCellOutOfViewLeavesTokenStill()
	{
		panel.battleRoot.OnServerMoveResponse(new C_PVEMoveResponse { sp = 7, landInfo = PlaneSceneBuilder.lands[2000] });
		Scene.Frames(1);
		Assert.Same(PlaneSceneBuilder.Tile(52).transform, koma.transform.parent);
		Assert.False(UIMain.Instance.theBafflePlate.activeSelf);
	}
}
