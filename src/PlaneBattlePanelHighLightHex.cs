/*
 * Marker for a map cell outside the live window: Show enables it and turns its arrow toward
 * centerGO, Hide disables it.
 */
using UnityEngine;

public class PlaneBattlePanelHighLightHex : MonoBehaviour {

	public PlaneBattlePanelBattleHex relatedBattleHex;
	public int targetIndex;
	public GameObject arrowRoot;

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	public void Show(GameObject centerGO)
	{
		gameObject.SetActive(true);
		arrowRoot.transform.localRotation = Quaternion.FromToRotation(new Vector3(0,1,0), centerGO.transform.localPosition - transform.localPosition);
		RaycastHit hit = new RaycastHit();
		// Linecasts toward the centre on the layer mask named in the inline comment; on a hit the
		// arrow moves to the hit point.
		if(Physics.Linecast(transform.position, centerGO.transform.position, out hit, /*minePlaneBattleHexLayerMask*/4096))
		{
			arrowRoot.transform.position = hit.point;
		}
	}
}
