using UnityEngine;

/// <summary>
/// Drives the enemy model's animation by state. Hit and Attack play once and fall back to idle.
/// </summary>
public class EnemyController : MonoBehaviour
{
	public Animation bossCharacterController;

	/// <summary>
	/// Starts a newly set model in its idle loop.
	/// </summary>
	public void Init()
	{
		SetEnemyState(EnemyState.Idle);
	}

	public void SetEnemyState(EnemyState state)
	{
		bossCharacterController.Play(GetClipName(state));
		if (state != EnemyState.Idle)
		{
			bossCharacterController.PlayQueued(GetClipName(EnemyState.Idle));
		}
	}

	string GetClipName(EnemyState state)
	{
		switch (state)
		{
		case EnemyState.Hit:
			return "Hit";
		case EnemyState.Attack:
			return "Attack1";
		default:
			return "Idle1";
		}
	}
}
