/*
 * Moves a boss piece between hexes. MoveTo reparents the piece to the target hex and starts an
 * animation that Update plays over 0.6 seconds. A baffle plate is shown during the move until
 * OnMoveFinished hides it. PlaceAt moves the piece at once without animation, and RecentHex holds
 * the last hex it was sent to.
 */
using UnityEngine;

public class PlaneBattlePanelBattleHexKoma : MonoBehaviour {

	public UISprite komaSprite;

	PlaneBattlePanelBattleHex recentHex;
	
	bool inAnimation;
	Vector3 startLocalPosition;
	Vector3 targetLocalPosition;
	float accumulatedTime;
	float totalTime;
	
	public void ApplyInfo(C_LandBoss inputBossInfo)
	{
		BossConfigManager.BossConfig tempConfig = BossConfigManager.GetBossConfig(inputBossInfo.bossID);
		if(komaSprite != null)
		{
			komaSprite.spriteName = tempConfig.portrait;
		}
	}
	
	public void Show()
	{
		gameObject.SetActive(true);
	}
	
	public void Hide()
	{
		gameObject.SetActive(false);
	}
	public PlaneBattlePanelBattleHex RecentHex
	{
		get
	 	{
			return recentHex;
		}
		set
		{
			recentHex = value;
		}
	}

	public void Update()
	{
		if(inAnimation)
		{
			accumulatedTime += Time.deltaTime;
			// Position eases in with tl squared, so halfway in time covers a quarter of the
			// distance. Scale rises from 1 to 1.25 at 0.3 seconds and falls back. On the last
			// frame tl can exceed 1 and the scale term goes negative, but Mathf.Lerp clamps both,
			// so the piece ends on the target at scale 1.
			float tl = accumulatedTime/totalTime;
			Vector3 newPosition = new Vector3(Mathf.Lerp(startLocalPosition.x,targetLocalPosition.x,tl*tl),Mathf.Lerp(startLocalPosition.y,targetLocalPosition.y,tl*tl),Mathf.Lerp(startLocalPosition.z,targetLocalPosition.z,tl*tl));
			float tempScaleFactor = Mathf.Lerp(1.0f,1.25f,Mathf.Min(accumulatedTime,totalTime-accumulatedTime)/totalTime*2.0f);
			transform.localScale = new Vector3(tempScaleFactor,tempScaleFactor,1);
			transform.localPosition = newPosition;
			
			if(accumulatedTime >= totalTime)
			{
				accumulatedTime = totalTime;
				inAnimation = false;
				OnMoveFinished();
			}
		}
	}
	
	void OnMoveFinished()
	{
		UIMain.Instance.HideBafflePlate();
		Debug.LogError("OnMoveFinished");
	}

	public void MoveTo(PlaneBattlePanelBattleHex targtetHex)
	{
		UIMain.Instance.ShowBafflePlate();
		inAnimation = true;
		recentHex = targtetHex;
		transform.parent = targtetHex.transform;
		// The parent is changed first, so the start is the old position expressed in the target
		// hex's space, and the target is that hex's origin.
		startLocalPosition = transform.localPosition;
		targetLocalPosition = Vector3.zero;
		accumulatedTime = 0.0f;
		totalTime = 0.6f;
	}
	
	public void PlaceAt(PlaneBattlePanelBattleHex targetHex)
	{
		recentHex = targetHex;
		transform.parent = targetHex.transform;
		transform.localPosition = Vector3.zero;
	}
}
