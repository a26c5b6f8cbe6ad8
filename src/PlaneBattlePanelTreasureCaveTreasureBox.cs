/*
 * A treasure box with closed and opened objects and a name label; its ApplyInfo is empty.
 */
using UnityEngine;

public class PlaneBattlePanelTreasureCaveTreasureBox : MonoBehaviour
{
	public GameObject closedTreasureBox;
	public GameObject openedTreasureBox;
	public UILabel playerNameLabel;

	public void ApplyInfo()
	{
		;
	}
}
