/*
 * Shows a large grid map inside a clipped NGUI panel by keeping hex views only for a window of
 * cells around the scroll position. ApplyInfo must run first. It caches the map size, marks
 * building footprints on the land data, sizes the window from the clip region and fills the first
 * window. Each frame, Update turns the clip offset into a top-left cell. When that cell changes,
 * RefreshUI sends views the panel no longer shows to a pool and adds views for newly covered
 * cells.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Land cell record; the constructor uses its argument as both index and ID and starts terrainID at
/// 1.
/// </summary>
public class HexInfo : HusKkaPropData
{
	public int index;
	public int ID;
	public int terrainID;
	public int buildingID;
	public int rotation;

	public HexInfo (int inputID)
	{
		index = inputID;
		terrainID = 1;
		ID = inputID;
	}
}

public class PlaneBattlePanelBattleHexRoot : MonoBehaviour {

	/// <summary>
	/// Views currently placed on the map; each view's index is the land id it shows, which
	/// RefreshUI uses to skip cells that already have a view.
	/// </summary>
	public List<PlaneBattlePanelBattleHex> hexList = new List<PlaneBattlePanelBattleHex>();
	public PlaneBattlePanelBattleHexKoma playerKoma;
	public PlaneBattlePanelBattleHex propPrefab;

	/// <summary>
	/// Land copy in which list position k is the cell whose GetIndex value is k; ApplyInfo replaces
	/// it.
	/// </summary>
	private List<C_Land> landList = new List<C_Land>();
	/// <summary>
	/// Inactive views waiting for reuse before any new one is instantiated.
	/// </summary>
	private Queue<PlaneBattlePanelBattleHex> propQueue = new Queue<PlaneBattlePanelBattleHex>();

	/// <summary>
	/// Top-left cell of the current window; Update rebuilds only when it changes.
	/// </summary>
	public int recentX = 0;
	public int recentY = 0;
	public int cellWidth;
	public int cellHeight;
	public int horizontalCount;
	public int verticalCount;
	/// <summary>
	/// Map width and height in cells, set by ApplyInfo; every index conversion divides or
	/// multiplies by the width.
	/// </summary>
	private int maxWidthCache;
	private int maxHeightCache;
	
	public UIPanel targetUIPanel;
	public BoxCollider boxColliderRepresentingClippingArea;
	private int horizontalPropNum;
	private int verticalPropNum;
	private GameObject topLeftGO;
	private GameObject topRightGO;
	private GameObject bottomLeftGO;
	private GameObject bottomRightGO;

	public GameObject centerGO;
	public GameObject highLightGOPrefab;
	public List<PlaneBattlePanelHighLightHex> highLightHexList = new List<PlaneBattlePanelHighLightHex>();

	public void Update()
	{
		int destX;
		int destY;
		
		Vector2 uiPanelClipOffset = targetUIPanel.clipOffset;
		// Example: clip offset (250, -130) with 100 by 100 cells gives destX 2 and destY 1;
		// offsets left of or above the origin clamp to cell 0.
		destX = Mathf.FloorToInt(uiPanelClipOffset.x/cellWidth);
		destY = Mathf.FloorToInt(-targetUIPanel.clipOffset.y/cellHeight);
		if(destX < 0)
		{
			destX = 0;
		}
		if(destY < 0)
		{
			destY = 0;
		}
		// Scrolling within one cell causes no pool work, but highlight markers are still updated
		// every frame.
		if(recentX != destX || recentY != destY)
		{
			recentX = destX;
			recentY = destY;
			RefreshUI(recentX, recentY);
		}
		UpdateHightLightHex();
	}

	/// <summary>
	/// Predicate for RemoveAll, true when the hex sprite reports it is not visible.
	/// </summary>
	private static bool hexIsInVisible(PlaneBattlePanelBattleHex targetHex)
	{
		return !targetHex.hexSprite.isVisible;
	}


	public void RefreshUI(int inputRecentX, int inputRecentY)
	{
		// Views are queued before RemoveAll drops them with the same test, so each leaving view
		// ends up in the pool instead of being lost.
		for(int i = 0; i < hexList.Count; i++)
		{
			if(!hexList[i].hexSprite.isVisible)
			{
				PutIntoPropQueue(hexList[i]);
			}
		}


		hexList.RemoveAll(hexIsInVisible);



		List<C_Land> tempList = new List<C_Land>();



		// Clips the window at the right and bottom map edges; recentX 45 with horizontalCount 12
		// on a 50-wide map covers columns 45 to 49.
		for(int i = inputRecentX; i < inputRecentX + horizontalCount && i < maxWidthCache; i++)
		{
			for(int j = inputRecentY; j < inputRecentY + verticalCount && j < maxHeightCache; j++)
			{
				C_Land tempLand = landList[GetIndex(i, j)];
				tempList.Add(tempLand);
			}
		}

		// Only lands with no existing view get a pooled hex, positioned from the land id.
		for(int i = 0; i < tempList.Count; i++)
		{
			bool isNewUnit = true;
			for(int j = 0; j < hexList.Count; j++)
			{
				if(hexList[j].index == tempList[i].id)
				{
					isNewUnit = false;
				}
			}
			if(isNewUnit)
			{
				PlaneBattlePanelBattleHex newHex = GetPropFromQueue();
				newHex.ApplyInfo(tempList[i]);
				hexList.Add(newHex);
				placeHex(newHex, tempList[i].id);
			}
		}

		SetKomaPosition();
	}

	/// <summary>
	/// Parents the player piece to the visible hex whose index equals the player's position,
	/// zeroing its local position and scale; outside the window the piece is hidden and RecentHex
	/// cleared.
	/// </summary>
	private void SetKomaPosition()
	{
		bool isInView = false;
		for(int i = 0; i < hexList.Count; i++)
		{
			if(hexList[i].index == playerInfoCache.playerPosID)
			{
				playerKoma.Show();
				playerKoma.transform.parent = hexList[i].transform;
				playerKoma.transform.localPosition = Vector3.zero;
				playerKoma.transform.localScale = Vector3.one;
				playerKoma.RecentHex = hexList[i];

				isInView = true;
			}
		}
		if(!isInView)
		{
			playerKoma.Hide();
			playerKoma.RecentHex = null;
		}
	}

	/// <summary>
	/// Player data from ApplyInfo; SetKomaPosition reads playerPosID from it, so ApplyInfo must run
	/// before any refresh.
	/// </summary>
	private C_PlanesPVEInfo playerInfoCache;
	public void ApplyInfo(List<C_Land> inputLandList, C_PlanesPVEInfo inputPlayerInfo, int width, int height)
	{
		// Size is stored before PreProcessLandList because footprint marking converts indexes
		// through GetXY and GetIndex, which read these fields.
		maxWidthCache = width;
		maxHeightCache = height;
		PreProcessLandList(inputLandList);

		landList.Clear();
		landList.AddRange(inputLandList);

		playerInfoCache = inputPlayerInfo;

		boxColliderRepresentingClippingArea.center = new Vector3(targetUIPanel.baseClipRegion.x, targetUIPanel.baseClipRegion.y, 0);
		boxColliderRepresentingClippingArea.size = new Vector3(targetUIPanel.baseClipRegion.z, targetUIPanel.baseClipRegion.w, 1);

		// The cast applies before integer division, then one cell plus two spares are added; a
		// 960-wide clip with 100-wide cells gives 9 + 3 = 12 columns.
		horizontalCount = (int)boxColliderRepresentingClippingArea.size.x/cellWidth + 1 + 2;
		verticalCount = (int)boxColliderRepresentingClippingArea.size.y/cellHeight + 1 + 2;

		// Existing views return to the pool so the first window is built from scratch.
		for(int i = 0; i < hexList.Count; i++)
		{
			PutIntoPropQueue(hexList[i]);
		}
		hexList.Clear();
		// The template is active only while this method instantiates views and reads its bounds,
		// and is disabled again at the end.
		propPrefab.gameObject.SetActive(true);


		if(topLeftGO == null)
		{
			topLeftGO = CreateEmptyProp("TopLeft");
		}
		if(topRightGO == null)
		{
			topRightGO = CreateEmptyProp("TopRight");
		}
		if(bottomLeftGO == null)
		{
			bottomLeftGO = CreateEmptyProp("BottomLeft");
		}
		if(bottomRightGO == null)
		{
			bottomRightGO = CreateEmptyProp("BottomRight");
		}


		// Each corner holds an empty widget sized like one hex, so widget bounds under this root
		// reach all four map corners; a 50 by 50 map with 100-unit cells puts the bottom-right at
		// (4900, -4900).
		topLeftGO.transform.localPosition = Vector3.zero;
		topRightGO.transform.localPosition = new Vector3((width-1) * cellWidth, 0, 0);
		bottomLeftGO.transform.localPosition = new Vector3(0, -(height-1) * cellHeight, 0);
		bottomRightGO.transform.localPosition = new Vector3((width-1) * cellWidth, -(height-1) * cellHeight, 0);

		// Fills the first window from (0, 0), cut at the map edge as in RefreshUI.
		for (int x = 0; x < horizontalCount && x < width; x++)
		{
			for(int y = 0; y < verticalCount && y < height; y++)
			{
				PlaneBattlePanelBattleHex tempBattleHex = GetPropFromQueue();
				tempBattleHex.ApplyInfo(landList[GetIndex(x, y)]);
				
				tempBattleHex.transform.localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0);
				hexList.Add(tempBattleHex);
			}
		}
		
		
		
		propPrefab.gameObject.SetActive(false);

		SetKomaPosition();
	}

	/// <summary>
	/// Builds an empty object with a child UIWidget whose centre and truncated size copy the
	/// template's widget bounds, on this root's layer.
	/// </summary>
	private GameObject CreateEmptyProp(string inputName)
	{
		Bounds realSize = NGUIMath.CalculateRelativeWidgetBounds(propPrefab.transform, propPrefab.transform, true, true);
		GameObject cornerGO = new GameObject();
		cornerGO.name = inputName;
		cornerGO.transform.parent = this.transform;
		cornerGO.transform.localScale = Vector3.one;
		cornerGO.layer = this.gameObject.layer;

		GameObject childGO = new GameObject();
		childGO.name = "childWidgetGO";
		childGO.transform.parent = cornerGO.transform;
		childGO.transform.localPosition = realSize.center;
		childGO.transform.localScale = Vector3.one;
		childGO.layer = this.gameObject.layer;
		UIWidget childWidget = childGO.AddComponent<UIWidget>();
		childWidget.width = (int)realSize.size.x;
		childWidget.height = (int)realSize.size.y;
		return cornerGO;
	}

	
	private PlaneBattlePanelBattleHex CreateProp()
	{
		GameObject newProp = NGUITools.AddChild(gameObject, propPrefab.gameObject);
		return newProp.GetComponent<PlaneBattlePanelBattleHex>();
	}
	
	/// <summary>
	/// Reuses a pooled view when one exists, otherwise instantiates the template under this object;
	/// either way the view is activated.
	/// </summary>
	private PlaneBattlePanelBattleHex GetPropFromQueue()
	{
		PlaneBattlePanelBattleHex newProp;
		if(propQueue.Count > 0)
		{
			newProp = propQueue.Dequeue();
		}
		else
		{
			newProp = CreateProp();
		}
		newProp.gameObject.SetActive(true);
		return newProp;
	}
	
	private void PutIntoPropQueue(PlaneBattlePanelBattleHex item)
	{
		item.gameObject.SetActive(false);
		propQueue.Enqueue(item);
	}

	/// <summary>
	/// Row-major index; on a 50-wide map cell (3, 2) is 2 * 50 + 3 = 103.
	/// </summary>
	public int GetIndex(int x, int y)
	{
		return y * maxWidthCache + x;
	}

	/// <summary>
	/// Inverse of GetIndex: 103 on a 50-wide map gives x 3, y 2; maxWidthCache must already be set,
	/// as integer division by zero throws.
	/// </summary>
	public Vector2 GetXY(int inputIndex)
	{
		Vector2 result = new Vector2();
		int row = inputIndex/maxWidthCache;
		int column = inputIndex%maxWidthCache;
		result.x = column;
		result.y = row;
		return result;
	}

	/// <summary>
	/// Columns go right and rows go down as negative local y; index 103 with 100 by 100 cells lands
	/// at (300, -200).
	/// </summary>
	public void placeHex(PlaneBattlePanelBattleHex targetHex, int inputIndex)
	{
		int y = inputIndex/maxWidthCache;
		int x = inputIndex%maxWidthCache;
		targetHex.transform.localPosition = new Vector3( x * cellWidth , -y * cellHeight, 0 );
	}

	/// <summary>
	/// Returns early when the index already has a marker; otherwise adds one and places its related
	/// hex at the cell.
	/// </summary>
	public void AddNewHighLight(int inputIndex)
	{
		for(int i = 0; i < highLightHexList.Count; i++)
		{
			if(highLightHexList[i].targetIndex == inputIndex)
			{
				return;
			}
		}
		
		GameObject highLightGO = NGUITools.AddChild(gameObject, highLightGOPrefab.gameObject);
		PlaneBattlePanelHighLightHex newHighHex = highLightGO.GetComponent<PlaneBattlePanelHighLightHex>();
		newHighHex.targetIndex = inputIndex;
		highLightHexList.Add(newHighHex);

		placeHex(newHighHex.relatedBattleHex, inputIndex);
	}

	public void UpdateHightLightHex()
	{
		// Puts centerGO at the middle of the visible area in this root's local space: clip offset
		// plus clip region centre, minus this root's local position.
		centerGO.transform.localPosition = new Vector3(targetUIPanel.clipOffset.x, targetUIPanel.clipOffset.y, 0)
			+ new Vector3(targetUIPanel.baseClipRegion.x, targetUIPanel.baseClipRegion.y, 0)
				- transform.localPosition;

		for(int i = 0; i < highLightHexList.Count; i++)
		{
			Vector2 hexXY = GetXY(highLightHexList[i].targetIndex);
			// Markers whose cell is inside the live window are hidden; the rest are shown pointing
			// at the view centre.
			if(hexXY.x >= recentX && hexXY.x < recentX + horizontalCount &&
				hexXY.y >= recentY && hexXY.y < recentY + verticalCount)
			{
				highLightHexList[i].Hide();
			}
			else
			{
				highLightHexList[i].Show(centerGO);
			}
		}
	}

	/// <summary>
	/// buildingRootState -1 marks an unprocessed cell. A cell with building type above 0 becomes a
	/// root (0) and its footprint is brushed; any other cell becomes 2. Ascending order means
	/// footprint cells right of and below a root are set to 1 before the loop reaches them, so they
	/// are skipped.
	/// </summary>
	private void PreProcessLandList(List<C_Land> targetLandList)
	{
		for(int i =0; i < targetLandList.Count; i++)
		{
			if(targetLandList[i].buildingRootState == -1)
			{
				if(targetLandList[i].buildingType > 0)
				{
					targetLandList[i].buildingRootState = 0;
					PlaneConfigManager.PlaneBuildingConfig tempPlaneBuildingConfig = PlaneConfigManager.GetPlaneBuildingConfig(targetLandList[i].buildingType);
					BrushTargetIndex(targetLandList, i, tempPlaneBuildingConfig.width, tempPlaneBuildingConfig.height);
				}
				else
				{
					targetLandList[i].buildingRootState = 2;
				}
			}
		}
	}

	/// <summary>
	/// Marks width by height cells to the right of and below the root, clipped at map edges,
	/// changing only cells still at -1; a 3-wide building at column 48 on a 50-wide map covers
	/// columns 48 and 49.
	/// </summary>
	private void BrushTargetIndex(List<C_Land> targetLandList, int targetIndex, int brushWidth, int brushHeight)
	{
		Vector2 targetIndexXY = GetXY(targetIndex);
		for(int i = 0; i < brushWidth; i++)
		{
			for(int j = 0; j < brushHeight; j++)
			{
				if(((int)targetIndexXY.x + i) < maxWidthCache && ((int)targetIndexXY.y + j) < maxHeightCache)
				{
					int index = GetIndex((int)targetIndexXY.x + i, (int)targetIndexXY.y + j);
					if(targetLandList[index].buildingRootState == -1)
					{
						targetLandList[index].buildingRootState = 1;
					}
				}
			}
		}
	}

	/// <summary>
	/// Only views in the current window are searched; a target outside it logs an error and the
	/// piece stays put.
	/// </summary>
	public void MoveKomaToHexID(int targetIndex)
	{
		bool foundTarget = false;
		for (int i = 0; i < hexList.Count; i++)
		{
			if(hexList[i].index == targetIndex)
			{
				foundTarget = true;
				playerKoma.MoveTo(hexList[i]);
				break;
			}
		}
		if(!foundTarget)
		{
			Debug.LogError("NOT FOUND targetIndex = " + targetIndex);
		}
	}
}
