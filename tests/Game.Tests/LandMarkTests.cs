using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LandMarkTests
{
	C_PlayerInfo player = new C_PlayerInfo();

	public LandMarkTests()
	{
		Scene.Reset();
	}

	[Fact]
	public void SecondCallShowsMilestonesAndRatesBeforeStats()
	{
		GameObject parent = Build();
		player.playerBattleInfo.battlePower = 200;
		player.playerBattleInfo.goldDropRateUp = 5;
		AttributeChangeManager.SetLandMark(player);
		Scene.Frames(20);
		Assert.Equal(0, parent.transform.childCount);
		player.playerBattleInfo.battlePower = 150;
		player.playerBattleInfo.goldDropRateUp = 7.5;
		player.equipmentStarMarkLevel = 2;
		AttributeChangeManager.SetLandMark(player);
		List<string> shown = new List<string>();
		for (int i = 0; i < 60; i++)
		{
			Scene.Frames(1);
			foreach (Transform t in parent.transform)
			{
				string text = t.GetComponent<AttributeChangeSingleProp>().contentLabel.text;
				if (!shown.Contains(text))
				{
					shown.Add(text);
				}
			}
		}
		Assert.Equal(new[] { "[FFFF00]装备星标Lv2达成", "[FFFF00]金钱掉落+2.5%", "[FF0000]战斗力-25.0%" }, shown);
		Assert.Equal(0, parent.transform.childCount);
	}

	[Theory]
	[InlineData("dps", 1000, 1500, "[00FF00]秒伤+50.0%")]
	[InlineData("criticalRate", 0, 5, "[00FF00]暴击等级+5")]
	[InlineData("HP", 1, 1000, "[00FF00]生命+9999.9%")]
	[InlineData("hpps", 1000, 1001, "[00FF00]恢复上升了")]
	[InlineData("criticalDamage", 1000, 999, "[FF0000]暴击伤害下降了")]
	public void StatLineShowsTheChange(string stat, long from, long to, string expected)
	{
		FieldInfo field = typeof(BaseBattleInfo).GetField(stat);
		foreach (long value in new long[] { from, to })
		{
			field.SetValue(player.playerBattleInfo, field.FieldType == typeof(long) ? value : field.FieldType == typeof(double) ? (object)(double)value : (BigDecimal)value);
			AttributeChangeManager.SetLandMark(player);
		}
		Assert.Equal(new[] { expected }, Queued());
	}

	[Fact]
	public void OnlyRisesSinceTheLastCallAreReported()
	{
		player.retinueShineLevel = 3;
		player.playerBattleInfo.extraCriticalRate = 5;
		AttributeChangeManager.SetLandMark(player);
		Assert.Empty(Queued());
		player.retinueShineLevel = 2;
		player.playerBattleInfo.extraCriticalRate = 4;
		player.playerBattleInfo.blessingLevel = 3;
		AttributeChangeManager.SetLandMark(player);
		AttributeChangeManager.SetLandMark(player);
		Assert.Equal(new[] { "[FFFF00]神佑+3.00%" }, Queued());
	}

	[Fact]
	public void StageSceneQueuesNothingAndKeepsTheBaseline()
	{
		AttributeChangeManager.SetLandMark(player);
		LoadingManager.Instance.RecentSceneType = SCENE_TYPE.StageScene;
		player.playerBattleInfo.dps = 10;
		AttributeChangeManager.SetLandMark(player);
		Assert.Empty(Queued());
		LoadingManager.Instance.RecentSceneType = SCENE_TYPE.MainScene;
		AttributeChangeManager.SetLandMark(player);
		Assert.Equal(new[] { "[00FF00]秒伤+10" }, Queued());
	}

	IEnumerable<string> Queued()
	{
		return AttributeChangeManager.attributeChangeSingleLineQueue.Select(l => l.showingString);
	}

	GameObject Build()
	{
		GameMain main = Scene.Add<GameMain>("GameMain");
		AttributeChangeManager manager = main.theAttributeChangeManager = Scene.Add<AttributeChangeManager>("Notices", main.gameObject);
		manager.theTemplate = manager.theTemplateForIconVersion = manager.theTemplateForTriggerSkillInfo = Scene.Add<AttributeChangeSingleProp>("Text", main.gameObject);
		manager.theTemplate.gameObject.AddComponent<UIPanel>();
		manager.theTemplate.contentLabel = Scene.Add<UILabel>("Label", manager.theTemplate.gameObject);
		manager.theTemplate.gameObject.SetActive(false);
		return manager.singlePropParent = Scene.Make("Parent", main.gameObject);
	}
}
