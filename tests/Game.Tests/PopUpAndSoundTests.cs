/*
 * Checks SingleTermPopUp's fade-in on a UIPanel, its hide and its animated close, and which clip
 * and volume PlaySE sends to the AudioSource.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PopUpAndSoundTests
{
	public PopUpAndSoundTests()
	{
		Scene.Reset();
	}

	[Fact]
	public void SingleTermPopUpFadesInHidesAndClosesByItsAnimation()
	{
		SingleTermPopUp p = Scene.Add<SingleTermPopUp>("popup");
		UIPanel panel = p.gameObject.AddComponent<UIPanel>();
		p.gameObject.SetActive(false);
		p.PopUp();
		Assert.True(p.gameObject.activeSelf);
		Scene.Frames(2);
		// Two frames of 0.05s reach alpha 0.5, so three more frames are enough to reach full
		// alpha.
		Assert.Equal(0.5f, panel.alpha, 3);
		Scene.Frames(3);
		Assert.Equal(1f, panel.alpha);
		p.Hide();
		Assert.False(p.gameObject.activeSelf);
		p.PopUp();
		p.PlayCloseAnimation();
		Scene.Frames(5);
		Assert.False(p.gameObject.activeSelf);
	}

	[Fact]
	public void PlaySEPlaysFirstOrNumberedClipAndIgnoresIndexPastTheEnd()
	{
		AudioClip[] clips = { new AudioClip(), new AudioClip() };
		PlaySE se = Scene.Add<PlaySE>("se");
		se.targetAudioSourceList = new List<AudioClip>(clips);
		AudioSource source = Scene.Add<Camera>("camera").gameObject.AddComponent<AudioSource>();
		se.PlayFirstSound();
		se.PlayTargetSound(1);
		// Index 2 is past the end of the two-clip list, so only two plays are recorded: the first
		// clip at volume 0.1 and clip 1 at volume 1.
		se.PlayTargetSound(2);
		Assert.Equal(clips, source.playedClips);
		Assert.Equal(new[] { 0.1f, 1f }, source.playedVolumes);
	}
}
