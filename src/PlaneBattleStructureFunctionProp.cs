using UnityEngine;

public class PlaneBattleStructureFunctionProp : MonoBehaviour {

	public UISprite functionIcon;
	public UILabel functionNameLabel;
	public UILabel costSPAmountLabel;
	public UILabel descriptionLabel;

	/// <summary>
	/// The body is empty.
	/// </summary>
	public void ApplyInfo()
	{
		;
	}
}
