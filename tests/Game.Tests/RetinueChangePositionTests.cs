/*
 * Checks that the change-position animation event copies the retinue's portrait to the target slot
 * and activates that slot only after a delay in the frame loop.
 */
using UnityEngine;
using Xunit;

public class RetinueChangePositionTests
{
	public RetinueChangePositionTests()
	{
		Scene.Reset();
	}

	static BattleSimulationSingleRetinue Slot(string sprite)
	{
		BattleSimulationSingleRetinue r = Scene.Add<BattleSimulationSingleRetinue>("slot");
		r.retinuePortrait = Scene.Add<UISprite>("portrait", r.gameObject);
		r.retinuePortrait.spriteName = sprite;
		return r;
	}

	[Fact]
	public void CopyHappens0_05sAfterTheEvent()
	{
		BattleSimulationSingleRetinue from = Slot("retinue_2");
		from.theTargetSingleRetinue = Slot("empty");
		from.theTargetSingleRetinue.gameObject.SetActive(false);
		BSSRChangePositionAnimationEventHanlder h = Scene.Add<BSSRChangePositionAnimationEventHanlder>("anim", from.gameObject);
		h.theRelatedRetinue = from;
		h.SendMessage("OnChangePositionAnimationFinished");
		// At 0.04s the 0.05s delay has not passed, so the target keeps its old sprite and stays
		// hidden; the next 0.02s frame brings the total to 0.06s, and the copy must be done.
		Scene.Frames(1, 0.04f);
		Assert.Equal("empty", from.theTargetSingleRetinue.retinuePortrait.spriteName);
		Assert.False(from.theTargetSingleRetinue.gameObject.activeSelf);
		Scene.Frames(1, 0.02f);
		Assert.Equal("retinue_2", from.theTargetSingleRetinue.retinuePortrait.spriteName);
		Assert.True(from.theTargetSingleRetinue.gameObject.activeSelf);
	}
}
