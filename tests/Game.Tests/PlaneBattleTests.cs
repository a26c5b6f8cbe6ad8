using System;
using System.Reflection;
using UnityEngine;
using Xunit;

static class PlaneSceneBuilder
{
	public static C_Land[] lands;
	static Type[] parts = { typeof(GameObject), typeof(UILabel), typeof(UISprite), typeof(UITexture), typeof(SelfUpdateTimeLabel), typeof(GeneralItem) };

	public static T Part<T>(string name, GameObject parent) where T : Component
	{
		return (T)Part(typeof(T), name, parent);
	}

	static Component Part(Type type, string name, GameObject parent)
	{
		Component c = Scene.Make(name, parent).AddComponent(type);
		c.gameObject.SetActive(!(c is UIBasePopUpPanel));
		foreach (FieldInfo f in type.GetFields())
		{
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (f.GetValue(c) != null || Array.IndexOf(parts, t) < 0 && !t.IsSubclassOf(typeof(UIBasePopUpPanel)))
			{
				continue;
			}
			if (f.FieldType.IsArray)
			{
				Array a = Array.CreateInstance(t, 2);
				a.SetValue(Part(t, "0", c.gameObject), 0);
				a.SetValue(Part(t, "1", c.gameObject), 1);
				f.SetValue(c, a);
			}
			else
			{
				f.SetValue(c, t == typeof(GameObject) ? (object)Scene.Make(f.Name, c.gameObject) : Part(t, f.Name, c.gameObject));
			}
		}
		return c;
	}

	public static PlaneBattlePanel Build()
	{
		UIMain main = Part<UIMain>("UIMain", null);
		PlaneBattlePanel panel = main.thePlaneBattlePanel = Part<PlaneBattlePanel>("Plane", main.gameObject);
		PlaneBattlePanelVoteRoot vote = panel.voteRoot = Part<PlaneBattlePanelVoteRoot>("Vote", panel.gameObject);
		PlaneBattlePanelVoteTargetPropRoot props = vote.voteTargetPopUp.theVoteTargetPropRoot = Part<PlaneBattlePanelVoteTargetPropRoot>("Props", vote.voteTargetPopUp.gameObject);
		props.theTemplate = Part<PlaneBattlePanelVoteTargetProp>("Prop", props.gameObject);
		PlaneBattlePanelBattleRoot b = panel.battleRoot = Part<PlaneBattlePanelBattleRoot>("Battle", panel.gameObject);
		GameObject go = b.gameObject;
		b.hexBuildingTemplate = Part<PlaneBattlePanelBattleHexBuilding>("Building", go);
		b.relatedKomaTemplate = Part<PlaneBattlePanelBattleHexKoma>("Boss", go);
		GameObject clip = Scene.Make("Clip", go);
		clip.layer = 12;
		UIPanel view = Scene.Add<UIPanel>("Scroll", go);
		view.baseClipRegion = new Vector4(100, -50, 300, 200);
		PlaneBattlePanelBattleHexRoot hex = b.theHexRoot = Part<PlaneBattlePanelBattleHexRoot>("Hex", view.gameObject);
		hex.cellWidth = hex.cellHeight = 100;
		hex.targetUIPanel = view;
		hex.boxColliderRepresentingClippingArea = clip.AddComponent<BoxCollider>();
		hex.playerKoma = Part<PlaneBattlePanelBattleHexKoma>("Player", hex.gameObject);
		hex.propPrefab = Part<PlaneBattlePanelBattleHex>("Tile", hex.gameObject);
		hex.propPrefab.scrollView = view.gameObject.AddComponent<UIScrollView>();
		PlaneBattlePanelHighLightHex mark = Part<PlaneBattlePanelHighLightHex>("Mark", go);
		mark.relatedBattleHex = mark.gameObject.AddComponent<PlaneBattlePanelBattleHex>();
		hex.highLightGOPrefab = mark.gameObject;
		Part<GameMain>("GameMain", null).waitServerPanel.SetActive(false);
		foreach (Component c in new Component[] { b.hexBuildingTemplate, b.relatedKomaTemplate, hex.propPrefab, mark, main.theBafflePlate.transform })
		{
			c.gameObject.SetActive(false);
		}
		return panel;
	}

	public static C_EnterPlanesPVE Battle()
	{
		C_EnterPlanesPVE r = new C_EnterPlanesPVE();
		r.pveInfo.playerPosID = 52;
		lands = new C_Land[2500];
		for (int m = 0; m < 3; m++)
		{
			r.planeMaps.planeMapList.Add(new C_PlaneMap());
		}
		for (int i = 2499; i >= 0; i--)
		{
			lands[i] = new C_Land { id = i, landType = i % 4 };
			r.planeMaps.planeMapList[i % 3].landList.Add(lands[i]);
		}
		lands[1].buildingType = lands[2].buildingType = 2;
		lands[51].monsterInfo = new C_LandBoss { bossID = 2 };
		return r;
	}

	public static C_PlanesVote Vote()
	{
		C_PlanesVote v = new C_PlanesVote { voteValue = 5 };
		v.planesVoteInfoList.Add(new C_PlaneVoteInfo { planeID = 7, planeName = "A", planeType = 1 });
		v.planesVoteInfoList.Add(new C_PlaneVoteInfo { planeID = 9, planeName = "B", planeType = 2, votes = 3, guildTarget = true, planesSqure = 40, mainEnemy = "M", guardEnemy = 2 });
		v.planesVoteInfoList[1].itemList.Add(new C_Item { ItemID = 2, Num = 3 });
		return v;
	}

	public static PlaneBattlePanelBattleHex Tile(int id)
	{
		return UIMain.Instance.thePlaneBattlePanel.battleRoot.theHexRoot.hexList.Find(h => h.index == id);
	}

	public static void Drag(float x, float y)
	{
		PlaneBattlePanelBattleHex tile = UIMain.Instance.thePlaneBattlePanel.battleRoot.theHexRoot.hexList[0];
		Input.mousePosition = Vector3.zero;
		tile.SendMessage("OnPress", true);
		Input.mousePosition = new Vector3(x, y, 0);
		tile.SendMessage("OnDrag", new Vector2(x, y));
		tile.SendMessage("OnPress", false);
		Scene.Frames(1);
	}

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);
	}
}

public class PlaneBattleTests
{
	PlaneBattlePanel panel;

	public PlaneBattleTests()
	{
		Scene.Reset();
		panel = PlaneSceneBuilder.Build();
	}

	[Fact]
	public void BattleAnswerLaysOutFirstWindowThenVoteAnswerOpensListAndReturnGoesBack()
	{
		UIMain.Instance.FadeToUIState(UIState.GuildState);
		panel.ApplyInfo(PlaneSceneBuilder.Battle());
		PlaneBattlePanelBattleHexRoot root = panel.battleRoot.theHexRoot;
		Assert.False(panel.voteRoot.gameObject.activeSelf);
		Assert.Equal(30, root.hexList.Count);
		for (int i = 0; i < 30; i++)
		{
			PlaneBattlePanelBattleHex tile = root.hexList[i];
			Assert.Equal(i % 5 * 50 + i / 5, tile.index);
			Assert.Equal(tile.index.ToString(), tile.nameLabel.text);
			Assert.Equal("hex_" + tile.index % 4, tile.hexSprite.spriteName);
			PlaneSceneBuilder.Near(new Vector3(i / 5 * 100, -i % 5 * 100, 0), tile.transform.localPosition);
		}
		UISprite building = PlaneSceneBuilder.Tile(1).relatedBuilding.buildingSprite;
		Assert.Equal("building_2", building.spriteName);
		Assert.Equal(200, building.width);
		Assert.Null(PlaneSceneBuilder.Tile(2).relatedBuilding);
		Assert.Equal(new int[] { 2, 0, 1, 2 }, States(0, 1, 2, 3));
		Assert.Equal("boss_2", PlaneSceneBuilder.Tile(51).relatedKoma.komaSprite.spriteName);
		Assert.Same(PlaneSceneBuilder.Tile(52).transform, root.playerKoma.transform.parent);
		Assert.True(root.playerKoma.gameObject.activeSelf);

		panel.ApplyInfo(PlaneSceneBuilder.Vote());
		Assert.False(panel.battleRoot.gameObject.activeSelf);
		Assert.True(panel.voteRoot.voteTargetPopUp.gameObject.activeInHierarchy);
		Assert.Equal("5", panel.voteRoot.voteTargetPopUp.voteValueLabel.text);
		PlaneBattlePanelVoteTargetProp prop = (PlaneBattlePanelVoteTargetProp)panel.voteRoot.voteTargetPopUp.theVoteTargetPropRoot.customPropList[1];
		Assert.Equal("B", prop.planeNameLabel.text);
		Assert.True(prop.planeTypeGO_Cross.activeSelf);
		Assert.False(prop.planeProductGI[1].gameObject.activeSelf);
		panel.OnReturnBtnClicked();
		Assert.Equal(UIState.MainState, UIMain.Instance.RecentUISTate);
	}

	[Fact]
	public void BuildingBlocksStopAtTheMapEdges()
	{
		C_EnterPlanesPVE battle = PlaneSceneBuilder.Battle();
		PlaneSceneBuilder.lands[49].buildingType = PlaneSceneBuilder.lands[2499].buildingType = 3;
		panel.ApplyInfo(battle);
		Assert.Equal(new int[] { 0, 2, 1, 2, 0 }, States(49, 50, 99, 100, 2499));
	}

	static int[] States(params int[] ids)
	{
		return Array.ConvertAll(ids, i => PlaneSceneBuilder.lands[i].buildingRootState);
	}
}
