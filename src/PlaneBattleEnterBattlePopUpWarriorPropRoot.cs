/*
 * The root creates one prop per list entry through CreateProp, using only the list's count and not
 * its values.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaneBattleEnterBattlePopUpWarriorProp : MonoBehaviour {
	
	public UISprite portrait;
	public UILabel warriorNameLabel;
	public UILabel rebornTimesLabel;
	
	public void ApplyInfo()
	{
		
	}

}

public class PlaneBattleEnterBattlePopUpWarriorPropRoot : UICustomPropRoot {
	
	public void ApplyInfo(List<int> inputInfoList)
	{
		CreateProp(inputInfoList.Count);
	}
}
