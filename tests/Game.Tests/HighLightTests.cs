using UnityEngine;
using Xunit;

public class HighLightTests
{
	PlaneBattlePanelBattleHexRoot root;

	public HighLightTests()
	{
		Scene.Reset();
		PlaneBattlePanel panel = PlaneSceneBuilder.Build();
		panel.ApplyInfo(PlaneSceneBuilder.Battle());
		root = panel.battleRoot.theHexRoot;
		root.AddNewHighLight(20);
		root.AddNewHighLight(3);
		root.AddNewHighLight(20);
		Scene.Frames(1);
	}

	[Fact]
	public void OneMarkerPerCellOutOfViewOnesPointAtCentreFromClipEdge()
	{
		Assert.Equal(2, root.highLightHexList.Count);
		PlaneBattlePanelHighLightHex far = root.highLightHexList[0];
		Assert.True(far.gameObject.activeSelf);
		Assert.False(root.highLightHexList[1].gameObject.activeSelf);
		PlaneSceneBuilder.Near(new Vector3(2000, 0, 0), far.transform.localPosition);
		PlaneSceneBuilder.Near(new Vector3(250, -50 * 1750 / 1900f, 0), far.arrowRoot.transform.position);
		PlaneSceneBuilder.Near(new Vector3(-1900, -50, 0).normalized, far.arrowRoot.transform.localRotation * new Vector3(0, 1, 0));
	}

	[Fact]
	public void AfterScrollMarkersSwapAndArrowMeetsTheFixedClipBox()
	{
		PlaneSceneBuilder.Drag(-1900, 0);
		PlaneBattlePanelHighLightHex near = root.highLightHexList[1];
		Assert.False(root.highLightHexList[0].gameObject.activeSelf);
		Assert.True(near.gameObject.activeSelf);
		PlaneSceneBuilder.Near(new Vector3(-50, -50 * 1550 / 1700f, 0), near.arrowRoot.transform.position);
	}
}
