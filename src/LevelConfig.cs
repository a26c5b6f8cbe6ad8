using UnityEngine;

/// <summary>
/// Scene object of a stage that holds the stage's own settings.
/// </summary>
public class LevelConfig : MonoBehaviour
{
	public CameraTrackRoute theCameraTrackRoute;
}
