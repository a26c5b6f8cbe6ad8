/*
 * Shows a building on a hex: its id as text and, when the config has an icon, the sprite rotated
 * by the rotation id. The sprite is sized at 100 units per cell, so width 2 by height 1 gives 200
 * by 100.
 */
using UnityEngine;

public class PlaneBattlePanelBattleHexBuilding : MonoBehaviour {
	
	public UISprite buildingSprite;
	public UILabel buildingTypeLabel;

	public void ApplyInfo(int buildingID,int buildingRotationID)
	{
		buildingTypeLabel.text = buildingID.ToString();
		
		PlaneConfigManager.PlaneBuildingConfig tempBuildingConfig = PlaneConfigManager.GetPlaneBuildingConfig(buildingID);
		if(tempBuildingConfig.icon.Length > 0)
		{
			buildingSprite.spriteName = tempBuildingConfig.icon;
			buildingSprite.width = 100*tempBuildingConfig.width;
			buildingSprite.height = 100*tempBuildingConfig.height;
			buildingSprite.transform.localRotation = Quaternion.Euler(GetRotationFromRotationID(buildingRotationID));
		}
	}
	
	/// <summary>
	/// Ids 1, 2 and 3 give 90, 180 and 270 degrees about z; 0 and unknown ids give no rotation.
	/// </summary>
	Vector3 GetRotationFromRotationID(int inputRotationID)
	{
		if(inputRotationID == 0)
		{
			return Vector3.zero;
		}
		else if(inputRotationID == 1)
		{
			return new Vector3(0,0,90);
		}
		else if(inputRotationID == 2)
		{
			return new Vector3(0,0,180);
		}
		else if(inputRotationID == 3)
		{
			return new Vector3(0,0,270);
		}
		else
		{
			return Vector3.zero;
		}
	}

}
