using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The reward row of a battle result: one prop per reward, each carrying a GeneralItem.
/// </summary>
public class BattleResultPanelRewardItemRoot : UICustomPropRoot
{
	/// <summary>
	/// The row is centred on the root: one reward sits in the middle, two sit half a step to each
	/// side, three sit one step apart around the middle.
	/// </summary>
	public void ApplyInfo(List<C_Item> inputItemList)
	{
		CreateProp(inputItemList.Count);
		for (int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].transform.localPosition = step * (i - (customPropList.Count - 1) * 0.5f);
			customPropList[i].GetComponent<GeneralItem>().ApplyInfo(inputItemList[i]);
		}
	}
}
