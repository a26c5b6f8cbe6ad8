using UnityEngine;

/// <summary>
/// One retinue slot of the battle simulation. When its change-position animation ends, the
/// retinue it shows is copied onto the slot it moved to.
/// </summary>
public class BattleSimulationSingleRetinue : MonoBehaviour
{
	public UISprite retinuePortrait;
	public BattleSimulationSingleRetinue theTargetSingleRetinue;

	public void CopyToOtherSingleRetinueImpl()
	{
		theTargetSingleRetinue.retinuePortrait.spriteName = retinuePortrait.spriteName;
		theTargetSingleRetinue.gameObject.SetActive(true);
	}
}
