/*
 * Draws one hex cell of the plane battle map from a C_Land and routes input on it. ApplyInfo sets
 * the index, label and terrain sprite. It creates a koma and a building from the battle root's
 * templates the first time each is needed, then reuses them, hiding rather than destroying them
 * when the land has none. Clicks ask the battle root to move to this index. Drags and presses go
 * to the scroll view so the map still scrolls over hexes.
 */
using UnityEngine;

public class PlaneBattlePanelBattleHex : MonoBehaviour {

	public int index;
	public UISprite hexSprite;
	public UILabel nameLabel;
	private C_Land landInfoCache;
	
	public PlaneBattlePanelBattleHexBuilding relatedBuilding;
	public PlaneBattlePanelBattleHexKoma relatedKoma;
	
	public UIScrollView scrollView;
	
	public void ApplyInfo(C_Land inputLandInfo)
	{
		// The index shown here and used by OnClick comes from the land id.
		index = inputLandInfo.id;
		landInfoCache = inputLandInfo;
		
		nameLabel.text = index.ToString();
		
		PlaneConfigManager.PlanePuzzleConfig tempPuzzleConfig = PlaneConfigManager.GetPlanePuzzleConfig(inputLandInfo.landType);
		hexSprite.spriteName = tempPuzzleConfig.icon;

		if(inputLandInfo.monsterInfo != null)
		{
			if(relatedKoma == null)
			{
				relatedKoma = NGUITools.AddChild(gameObject,UIMain.Instance.thePlaneBattlePanel.battleRoot.relatedKomaTemplate.gameObject).GetComponent<PlaneBattlePanelBattleHexKoma>();
			}
			relatedKoma.gameObject.SetActive(true);
			
			relatedKoma.ApplyInfo(inputLandInfo.monsterInfo);
		}
		else
		{
			if(relatedKoma != null)
			{
				relatedKoma.gameObject.SetActive(false);
			}
		}
		
		// A building is shown only on its root cell (buildingRootState 0), always with rotation 0.
		if(inputLandInfo.buildingType > 0 && inputLandInfo.buildingRootState == 0)
		{
			if(relatedBuilding == null)
			{
				relatedBuilding = NGUITools.AddChild(gameObject,UIMain.Instance.thePlaneBattlePanel.battleRoot.hexBuildingTemplate.gameObject).GetComponent<PlaneBattlePanelBattleHexBuilding>();
			}
			relatedBuilding.gameObject.SetActive(true);
			
			relatedBuilding.ApplyInfo(inputLandInfo.buildingType,0);
		}
		else 
		{
			if(relatedBuilding != null)
			{
				relatedBuilding.gameObject.SetActive(false);
			}
		}
	}

	public void OnClick()
	{
		Debug.LogError("OnClick index = "+index.ToString());
		UIMain.Instance.thePlaneBattlePanel.battleRoot.TryToMoveTo(index);
	}
	
	void OnDrag(Vector2 delta) 
	{
		scrollView.Drag();
    }
	void OnPress (bool pressed) 
	{
		if (scrollView && enabled && NGUITools.GetActive(gameObject))
		{
			scrollView.Press(pressed);
		}
	}
}
