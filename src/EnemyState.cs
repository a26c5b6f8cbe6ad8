/// <summary>
/// Enemy animation states; EnemyController plays Idle1, Hit or Attack1 for them.
/// </summary>
public enum EnemyState
{
	Idle,
	Hit,
	Attack,
}
