/*
 * One waypoint of a camera route, holding the link to the next waypoint, the time to tween there
 * and an enemy spawn point; because it also runs in edit mode, its Update lets inspector toggles
 * copy the main camera's local pose into the node or push the node's pose onto the camera.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraTrackNode : MonoBehaviour
{
  public CameraTrackNode nextCameraTrackNode;
  public bool stopWhenTweenToHere;
  public bool isBossPoint;
  public Transform enemySpawnPoint;
  public float timeTackToNextNode = 3f;
  public bool applyFromMainCamera;
  public bool applyToMainCamera;
  public bool realTimeUpdateToMainCamera;

  private void Start()
  {
  }

  private void Update()
  {
    if (this.applyFromMainCamera)
    {
      this.applyFromMainCamera = false;
      this.transform.localPosition = Camera.main.transform.localPosition;
      this.transform.localRotation = Camera.main.transform.localRotation;
    }
    // While realTimeUpdateToMainCamera is set the pose is pushed every frame, and
    // applyToMainCamera is neither read nor cleared.
    if (!this.realTimeUpdateToMainCamera)
    {
      if (!this.applyToMainCamera)
        return;
      this.applyToMainCamera = false;
      Camera.main.transform.localPosition = this.transform.localPosition;
      Camera.main.transform.localRotation = Quaternion.Euler(this.transform.localRotation.eulerAngles);
    }
    else
    {
      Camera.main.transform.localPosition = this.transform.localPosition;
      Camera.main.transform.localRotation = Quaternion.Euler(this.transform.localRotation.eulerAngles);
    }
  }

  public Transform GetEnemySpawnPoint()
  {
    return this.enemySpawnPoint;
  }

  public void SetToCamera()
  {
    Camera.main.transform.localPosition = this.transform.localPosition;
    Camera.main.transform.localRotation = this.transform.localRotation;
  }
}
