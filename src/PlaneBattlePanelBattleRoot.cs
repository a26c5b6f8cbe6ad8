/*
 * Receives the PVE entry response, merges the lands of every map into one id-sorted list and gives
 * it to the hex root as a 50 by 50 grid. Moves to neighbouring cells are then requested from the
 * server, and the server's reply updates the cached position and the player piece.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaneBattlePanelBattleRoot : MonoBehaviour
{
	public PlaneBattlePanelBattleHexRoot theHexRoot;
	public PlaneBattlePanelTransportPopUp theTransportPopUp;
	public PlaneBattlePanelTreasureCavePopUp theTreasureCavePopUp;

	public PlaneBattlePanelStructurePopUp theStructurePopUp;
	public PlaneBattleEnterBattlePopUp theEnterBattlePopUp;
	public PlaneBattlePanelSyncMapPopUp theSyncMapPopUp;

	public PlaneBattlePanelBattleHexBuilding hexBuildingTemplate;
	public PlaneBattlePanelBattleHexKoma relatedKomaTemplate;

	private C_PlanesPVEInfo pveInfoCache;
	private C_PlaneMaps planeMapsCache;

	public void ApplyInfo(C_EnterPlanesPVE response)
	{
		pveInfoCache = response.pveInfo;
		planeMapsCache = response.planeMaps;

		List<C_Land> tempList = new List<C_Land>();
		for(int i = 0; i < planeMapsCache.planeMapList.Count; i++)
		{
			tempList.AddRange(planeMapsCache.planeMapList[i].landList);
		}

		// Sorting by id makes list position match the cell index the hex root computes with
		// GetIndex.
		tempList.Sort(SortByLandID);
		Debug.LogError("landList.Count = " + tempList.Count);
		theHexRoot.ApplyInfo(tempList, pveInfoCache, 50, 50);
	}

	public static int SortByLandID(C_Land a, C_Land b)
	{
		return a.id.CompareTo(b.id);
	}

	public void TryToMoveTo(int index)
	{
		Vector2 currentHexXY = theHexRoot.GetXY(pveInfoCache.playerPosID);
		Vector2 nextHexXY = theHexRoot.GetXY(index);
		// Sends only when the target is one step away horizontally or vertically: from 103 (3, 2),
		// 104 (4, 2) is distance 1, while 155 (5, 3) is 3 and skipped.
		if(Mathf.Abs(nextHexXY.x - currentHexXY.x)
			+ Mathf.Abs(nextHexXY.y - currentHexXY.y) == 1)
		{
			NetSender.instance.SendPlaneMove(index);
		}
		else
		{
			Debug.LogError("skip");
		}
	}

	/// <summary>
	/// The local position changes only here, after the server answers.
	/// </summary>
	public void OnServerMoveResponse(C_PVEMoveResponse response)
	{
		pveInfoCache.SP = response.sp;
		pveInfoCache.playerPosID = response.landInfo.id;
		theHexRoot.MoveKomaToHexID(response.landInfo.id);
	}

	public void OnServerSPChange(int newValue)
	{
		pveInfoCache.SP = newValue;
	}

	public void OnBottomDetailBtnClicked()
	{
	}
	
}
