/*
 * Looks up a plane building config by id and shows its description in structureNameLabel; the
 * other labels and the button are not set here.
 */
using UnityEngine;

public class PlaneBattleBottomDetailPart : MonoBehaviour {

	public UILabel structureNameLabel;
	public UILabel structureDescriptionLabel;
	public UILabel durationLabel;
	public GameObject /*UI按钮类组件 */ checkDetailBtn;
	
	public void ApplyInfo(int inputBuildingID)
	{
		PlaneConfigManager.PlaneBuildingConfig tempBuildingConfig = PlaneConfigManager.GetPlaneBuildingConfig(inputBuildingID);
		structureNameLabel.text = tempBuildingConfig.description;
	}
}
