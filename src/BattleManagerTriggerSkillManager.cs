public class BattleManagerTriggerSkillManager
{
	/// <summary>
	/// A skill that triggered in battle, shown as a notice by its name.
	/// </summary>
	public class TriggerSkillInfo
	{
		public string skillName;
	}
}
