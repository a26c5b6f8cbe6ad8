/// <summary>
/// Follows the running tutorial: the screens a tutorial leads to report each step they reach.
/// </summary>
public class TutorialManager
{
	public static TutorialManager Instance = new TutorialManager();

	// 0 while no tutorial runs.
	public int recentTutorialID = 0;
	public int recentStep = 0;

	public void OnTutorialStep()
	{
		if (recentTutorialID != 0)
		{
			recentStep++;
		}
	}
}
