using UnityEngine;

public class PlaneBattlePanelTreasureCaveTreasureBox : MonoBehaviour
{
	public GameObject closedTreasureBox;
	public GameObject openedTreasureBox;
	public UILabel playerNameLabel;

	/// <summary>
	/// The body is empty.
	/// </summary>
	public void ApplyInfo()
	{
		;
	}
}
