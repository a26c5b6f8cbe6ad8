/*
 * Checks the labels and colours that SingleBuff sets in Init and Refresh, and that Remove destroys
 * the buff and the particle objects given to Init.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SingleBuffTests
{
	SingleBuff b;

	public SingleBuffTests()
	{
		Scene.Reset();
		b = Scene.Add<SingleBuff>("buff");
		b.icon = Scene.Add<UISprite>("icon", b.gameObject);
		b.levelLabel = Scene.Add<UILabel>("level", b.gameObject);
	}

	[Fact]
	public void InitRefreshAndRemoveWithItsParticles()
	{
		List<GameObject> particles = new List<GameObject> { Scene.Make("p1"), Scene.Make("p2") };
		b.Init(2, 3, 4, particles);
		Assert.Equal("buff_2 3", b.icon.spriteName + " " + b.levelLabel.text);
		Assert.Equal(Color.red, b.levelLabel.color);
		b.Refresh(1, 2);
		Assert.Equal("", b.levelLabel.text);
		Assert.Equal(2, b.leftRound);
		b.Remove();
		Scene.Frames(1);
		// Unity's overloaded equality makes destroyed objects test false, and that holds only
		// after the frame that carries out the destruction.
		Assert.True(!b.gameObject && !particles[0] && !particles[1]);
	}

	[Theory]
	[InlineData(1, 1, "")]
	[InlineData(3, 2, "2")]
	public void ColourFollowsTheBuffType(int id, int level, string text)
	{
		b.Init(id, level, 1, null);
		Assert.Equal(id == 1 ? Color.green : Color.yellow, b.levelLabel.color);
		Assert.Equal(text, b.levelLabel.text);
		b.Remove();
		Scene.Frames(1);
		Assert.False(b.gameObject);
	}
}
