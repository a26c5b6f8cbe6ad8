/*
 * Opens the plane-battle panel's five pop-ups, checks that all are active after a few frames and
 * all inactive after their close handlers, and checks that the sync-map pop-up splits one source
 * pixel into three single-channel textures. It also checks that the bottom part and the hex
 * building template take their label, width and rotation from an id.
 */
using UnityEngine;
using Xunit;

public class PlanePopUpTests
{
	PlaneBattlePanelBattleRoot battle;

	public PlanePopUpTests()
	{
		Scene.Reset();
		// xUnit builds a new instance for each test, so every test gets a freshly reset scene and
		// a newly built panel.
		battle = PlaneSceneBuilder.Build().battleRoot;
	}

	[Fact]
	public void PopUpsOpenAndCloseSyncMapSplitsChannelsAndBottomPartNamesBuilding()
	{
		Texture2D source = new Texture2D(256, 256);
		source.SetPixel(5, 3, new Color(0.2f, 0.4f, 0.6f));
		PlaneBattlePanelSyncMapPopUp sync = battle.theSyncMapPopUp;
		sync.sourceTexture = source;
		sync.toTest = true;
		battle.theEnterBattlePopUp.PopUp();
		battle.theTransportPopUp.PopUp(new C_PlaneTransfer());
		battle.theTreasureCavePopUp.PopUp();
		battle.theStructurePopUp.PlayPopUpAnimation();
		sync.PopUp();
		Scene.Frames(3, 0.1f);
		UIBasePopUpPanel[] all = { battle.theEnterBattlePopUp, battle.theTransportPopUp, battle.theTreasureCavePopUp, battle.theStructurePopUp, sync };
		Assert.True(System.Array.TrueForAll(all, p => p.gameObject.activeSelf));
		Assert.False(sync.toTest);
		// Index 3 * 256 + 5 is row 3, column 5 of the 256-wide texture, which is the pixel set on
		// the source; each map keeps only one of its red, green and blue parts.
		Assert.Equal(new Color(0.2f, 0, 0), ((Texture2D)sync.map1.mainTexture).appliedPixels[3 * 256 + 5]);
		Assert.Equal(new Color(0, 0.4f, 0), ((Texture2D)sync.map2.mainTexture).appliedPixels[3 * 256 + 5]);
		Assert.Equal(new Color(0, 0, 0.6f), ((Texture2D)sync.map3.mainTexture).appliedPixels[3 * 256 + 5]);

		battle.theEnterBattlePopUp.OnCloseBtnClicked();
		battle.theTransportPopUp.OnCloseBtnClicked();
		battle.theTreasureCavePopUp.OnCloseBtnClicked();
		battle.theStructurePopUp.OnCloseBtnClicked();
		sync.OnCloseBtnClicked();
		Scene.Frames(3, 0.1f);
		Assert.True(System.Array.TrueForAll(all, p => !p.gameObject.activeSelf));

		PlaneBattleBottomDetailPart bottom = PlaneSceneBuilder.Part<PlaneBattleBottomDetailPart>("Bottom", battle.gameObject);
		bottom.ApplyInfo(2);
		Assert.Equal("宝藏洞穴", bottom.structureNameLabel.text);
	}

	[Theory]
	[InlineData(2, 0, 0, 200)]
	[InlineData(2, 1, 90, 200)]
	[InlineData(2, 2, 180, 200)]
	[InlineData(2, 3, 270, 200)]
	[InlineData(2, 7, 0, 200)]
	[InlineData(4, 1, 0, 100)]
	public void BuildingSizeFromConfigAndRotationFromId(int buildingID, int rotationID, float z, int width)
	{
		PlaneBattlePanelBattleHexBuilding building = battle.hexBuildingTemplate;
		building.ApplyInfo(buildingID, rotationID);
		Assert.Equal(buildingID.ToString(), building.buildingTypeLabel.text);
		Assert.Equal(width, building.buildingSprite.width);
		Assert.Equal(z, building.buildingSprite.transform.localRotation.eulerAngles.z, 3);
	}
}
