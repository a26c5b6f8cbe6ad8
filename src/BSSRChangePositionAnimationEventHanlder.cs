/*
 * Waits 0.05 seconds after the position-change animation reports it has finished, then runs the
 * related retinue's copy step.
 */
using UnityEngine;
using System.Collections;

public class BSSRChangePositionAnimationEventHanlder : MonoBehaviour {
	public BattleSimulationSingleRetinue theRelatedRetinue;
	
	public void OnChangePositionAnimationFinished()
	{
		// The call runs in a coroutine so it happens a few frames later rather than inside the
		// animation event itself.
		StartCoroutine(DelayedCallFunction());
	}
	
	IEnumerator DelayedCallFunction()
	{
		yield return new WaitForSeconds(0.05f);
		theRelatedRetinue.CopyToOtherSingleRetinueImpl();
	}
}
