/*
 * Hides the boss HUD by deactivating its whole object.
 */
using UnityEngine;

public class BossHUD : MonoBehaviour
{
	public void HideHUD()
	{
		gameObject.SetActive(false);
	}
}
