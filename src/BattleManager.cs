using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle UI's manager. Instance is this battle UI while it exists; once it is destroyed
/// Instance compares equal to null.
/// </summary>
public class BattleManager : MonoBehaviour
{
	public enum PauseType
	{
		HudPaused = 1,
	}

	public static BattleManager Instance;

	public EnemyController theEnemyController;
	public CameraTrackRoute theCameraTrackRoute;
	public BossHUD theBossHUD;
	public UILabel buffStateLabel;

	/// <summary>
	/// The battle stays paused while any reason is held.
	/// </summary>
	public HashSet<int> pauseReasons = new HashSet<int>();

	void Awake()
	{
		Instance = this;
	}

	public void Pause(int reason)
	{
		pauseReasons.Add(reason);
	}

	public void Resume(PauseType reason)
	{
		pauseReasons.Remove((int)reason);
	}
}
