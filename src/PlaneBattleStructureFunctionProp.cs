/*
 * A structure function entry with icon and label fields; ApplyInfo is empty.
 */
using UnityEngine;

public class PlaneBattleStructureFunctionProp : MonoBehaviour {

	public UISprite functionIcon;
	public UILabel functionNameLabel;
	public UILabel costSPAmountLabel;
	public UILabel descriptionLabel;

	public void ApplyInfo()
	{
		;
	}
}
