public enum SCENE_TYPE
{
	MainScene,
	StageScene,
}

/// <summary>
/// Knows which kind of scene is loaded.
/// </summary>
public class LoadingManager
{
	public static LoadingManager Instance = new LoadingManager();

	public SCENE_TYPE RecentSceneType = SCENE_TYPE.MainScene;
}
