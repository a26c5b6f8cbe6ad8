using UnityEngine;

public class PlaneBattleStructureFunctionPropRoot : UICustomPropRoot {

	/// <summary>
	/// The body is empty.
	/// </summary>
	public void ApplyInfo()
	{
		
	}
}
