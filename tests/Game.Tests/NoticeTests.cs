using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NoticeTests
{
	AttributeChangeManager manager;
	GameObject parent;
	List<int> counts = new List<int>();
	int ends;

	public NoticeTests()
	{
		Scene.Reset();
		GameMain main = Scene.Add<GameMain>("GameMain");
		manager = main.theAttributeChangeManager = Scene.Add<AttributeChangeManager>("Notices", main.gameObject);
		manager.theTemplate = Template("Text", null);
		manager.theTemplateForIconVersion = Template("Icon", Scene.Add<GeneralItem>("Item"));
		manager.theTemplateForTriggerSkillInfo = Template("Skill", null);
		parent = manager.singlePropParent = Scene.Make("Parent", main.gameObject);
	}

	[Fact]
	public void EachKindOfNoticeUsesItsTemplateAndParent()
	{
		GameObject custom = Scene.Make("Custom");
		AttributeChangeManager.PopUpItems(new List<C_Item> { new C_Item { ItemID = 1, Num = 5 } });
		AttributeChangeManager.PopUpItemWithOverrideString(new C_Item { ItemID = 2, Num = 1 }, "Gift", custom);
		AttributeChangeManager.PopUpStringLabel("Hello");
		AttributeChangeManager.PopUpTriggerInfo(new List<BattleManagerTriggerSkillManager.TriggerSkillInfo> { new BattleManagerTriggerSkillManager.TriggerSkillInfo { skillName = "Fireball" } });
		AttributeChangeManager.PopUpStringLabel(new List<string> { "Bye" }, delegate { ends++; }, custom);
		Scene.Frames(1);
		GeneralItem item = parent.transform.GetChild(0).GetComponent<AttributeChangeSingleProp>().theGeneralItem;
		Assert.True(item.gameObject.activeSelf);
		Assert.Equal("item_1", item.iconSprite.spriteName);
		Assert.Equal(new[] { "Icon(Clone) Parent 金币 x5", "Icon(Clone) Custom Gift", "Text(Clone) Parent Hello", "Skill(Clone) Parent Fireball", "Text(Clone) Custom Bye" }, Run(parent, custom));
		Assert.Equal(1, ends);
	}

	[Fact]
	public void NoticesShowOneByOneAndClearTogether()
	{
		AttributeChangeManager.PopUpStringLabel(new List<string> { "a", "b", "c" }, delegate { ends++; Assert.Equal(0, parent.transform.childCount); });
		Assert.Equal(new[] { "Text(Clone) Parent a", "Text(Clone) Parent b", "Text(Clone) Parent c" }, Run(parent));
		Assert.Equal(new[] { 1, 2, 3, 0 }, counts);
		Assert.Equal(1, ends);
	}

	[Fact]
	public void ForceClearDestroysNoticesWithoutTheCallback()
	{
		AttributeChangeManager.PopUpStringLabel(new List<string> { "a", "b" }, delegate { ends++; });
		Scene.Frames(15);
		Transform first = parent.transform.GetChild(0);
		manager.ForceClear();
		Run(parent);
		Assert.True(first == null);
		Assert.Equal(new[] { 0 }, counts);
		Assert.Equal(0, ends);
	}

	[Fact]
	public void BaselineResetDropsPendingLines()
	{
		C_PlayerInfo player = new C_PlayerInfo();
		AttributeChangeManager.SetLandMark(player);
		player.playerBattleInfo.dps = 5;
		AttributeChangeManager.PopUpStringLabel(new List<string> { "a", "b" });
		Scene.Frames(1);
		AttributeChangeManager.SetLandMarkWithOutTriggerAnimation(player);
		AttributeChangeManager.SetLandMark(player);
		Assert.Equal(new[] { "Text(Clone) Parent a" }, Run(parent));
		Assert.Equal(0, parent.transform.childCount);
	}

	List<string> Run(params GameObject[] parents)
	{
		List<string> shown = new List<string>();
		for (int i = 0; i < 100; i++)
		{
			Scene.Frames(1);
			if (counts.Count == 0 || counts[counts.Count - 1] != parent.transform.childCount)
			{
				counts.Add(parent.transform.childCount);
			}
			foreach (GameObject p in parents)
			{
				foreach (Transform t in p.transform)
				{
					string s = t.name + " " + p.name + " " + t.GetComponent<AttributeChangeSingleProp>().contentLabel.text;
					if (!shown.Contains(s))
					{
						shown.Add(s);
					}
				}
			}
		}
		return shown;
	}

	AttributeChangeSingleProp Template(string name, GeneralItem item)
	{
		AttributeChangeSingleProp prop = Scene.Add<AttributeChangeSingleProp>(name, manager.gameObject);
		prop.gameObject.AddComponent<UIPanel>();
		prop.contentLabel = Scene.Add<UILabel>("Label", prop.gameObject);
		if (item != null)
		{
			item.transform.parent = prop.transform;
			item.iconSprite = item.gameObject.AddComponent<UISprite>();
			item.countLabel = Scene.Add<UILabel>("Count", item.gameObject);
			item.gameObject.SetActive(false);
			prop.theGeneralItem = item;
		}
		prop.gameObject.SetActive(false);
		return prop;
	}
}
