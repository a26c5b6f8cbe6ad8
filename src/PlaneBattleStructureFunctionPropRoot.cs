/*
 * A prop root whose ApplyInfo takes no input and is empty.
 */
using UnityEngine;

public class PlaneBattleStructureFunctionPropRoot : UICustomPropRoot {

	public void ApplyInfo()
	{
		
	}
}
