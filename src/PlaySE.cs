/*
 * Plays clips from a list through NGUITools.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlaySE : MonoBehaviour
{
	public List<AudioClip> targetAudioSourceList;

	/// <summary>
	/// Needs at least one clip; plays the first at volume 0.1.
	/// </summary>
	public void PlayFirstSound()
	{
		NGUITools.PlaySound(targetAudioSourceList[0], 0.1f);
	}

	public void PlayTargetSound(int inputSoundNo)
	{
		// Numbers at or past the end of the list are ignored.
		if(inputSoundNo < targetAudioSourceList.Count)
		{
			NGUITools.PlaySound(targetAudioSourceList[inputSoundNo]);
		}
	}
}
