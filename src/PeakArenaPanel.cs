using UnityEngine;

public class PeakArenaPanel : MonoBehaviour
{
	/// <summary>
	/// The milestone row whose claim is waiting for the server's answer.
	/// </summary>
	public PeakRewardItem operatingRewardItem;
}
