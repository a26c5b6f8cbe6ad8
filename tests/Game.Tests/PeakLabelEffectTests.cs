using System.Linq;
using UnityEngine;
using Xunit;

public class PeakLabelEffectTests
{
	PeakLabelEffectManager m;

	public PeakLabelEffectTests()
	{
		Scene.Reset();
		m = Scene.Add<PeakLabelEffectManager>("labels");
		ClickDamageEffect e = Scene.Add<ClickDamageEffect>("template");
		e.theLabel = e.gameObject.AddComponent<UILabel>();
		m.labelTemplate = e.gameObject;
	}

	UILabel[] Labels()
	{
		return m.GetComponentsInChildren<UILabel>(true);
	}

	[Fact]
	public void BuffsAreReleasedOneEvery0_2sAndANullEntryTakesASlot()
	{
		foreach (int id in new int[] { 1, 99, 2 })
		{
			m.EnQueueABuffAnimation(PeakConfigManager.GetPeakBuffConfig(id));
		}
		Scene.Frames(1, 0.1f);
		Assert.Empty(Labels());
		Scene.Frames(1, 0.1f);
		Assert.Equal("攻击强化", Labels().Single().text);
		Assert.Equal(Color.green, Labels()[0].color);
		Scene.Frames(3, 0.1f);
		Assert.Single(Labels());
		Scene.Frames(1, 0.1f);
		Assert.Equal(Color.red, Labels()[1].color);
		Assert.Equal("破甲", Labels()[1].text);
	}

	[Fact]
	public void EachLabelShowsItsTextAndRemovesItselfWhenFaded()
	{
		m.PlayANormalAnimation(123456);
		m.PlayACriticalAnimation(2000);
		m.PlayAParryAnimation(7);
		m.PlayARecoverAnimation(5);
		m.PlayAShieldAnimation(100000);
		m.PlayAStringAnimation("Miss");
		m.PlayASkillAnimation("火球");
		Assert.Equal("123.4K 2000 7 +5 100K Miss 火球", string.Join(" ", Labels().Select(l => l.text)));
		Assert.Equal(new[] { Color.white, Color.red, Color.yellow, Color.green, Color.yellow, Color.white, Color.yellow }, Labels().Select(l => l.color));
		Assert.Equal(0.8f, Labels()[1].transform.localScale.x);
		Scene.Frames(21);
		Assert.Empty(Labels());
	}
}
