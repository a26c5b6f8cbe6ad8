/*
 * Moves the main camera along a chain of CameraTrackNode waypoints beginning at
 * startCameraTrackNode. NextStep sets a tween running; each frame Update interpolates from
 * recentCameraTrackNode toward its next node, advances when the segment time is used up, and stops
 * on a node marked stopWhenTweenToHere, where it runs the stored callback. NextBossPoint repeats
 * such steps until the stop is a boss node. The toggles nextStep, nextBossPoint and toSimulate
 * drive the same calls from the inspector, spawning a test enemy at each step stop.
 */
using System;
using UnityEngine;

public class CameraTrackRoute : MonoBehaviour
{
  public CameraTrackNode startCameraTrackNode;
  public bool toSimulate;
  public bool nextStep;
  public bool nextBossPoint;
  private GameObject testEnemyGO;
  private bool inSimulation;
  public CameraTrackNode recentCameraTrackNode;
  private bool inTween;
  private float accumulatedTime;
  /// <summary>
  /// Not cleared after it runs, so every later stop runs it again until NextStep or NextBossPoint
  /// replaces it.
  /// </summary>
  private Action actionWhenNextStepFinished;
  private Action actionWhenFindBossPtCache;

  private void Awake()
  {
    this.toSimulate = false;
    this.nextStep = false;
    this.nextBossPoint = false;
  }

  private void Start()
  {
    this.Init();
    this.inSimulation = true;
  }

  private void Update()
  {
    if (this.inSimulation)
    {
      if (this.nextStep)
      {
        this.nextStep = false;
        if (this.testEnemyGO != null)
          UnityEngine.Object.Destroy(this.testEnemyGO);
        // Removes the previous stop's test enemy first.
        this.NextStep(new Action(this.TestCreateEnemy));
      }
      if (this.nextBossPoint)
      {
        this.nextBossPoint = false;
        if (this.testEnemyGO != null)
          UnityEngine.Object.Destroy(this.testEnemyGO);
        this.NextBossPoint(new Action(this.TestActionWhenFindBossPt));
      }
      if (this.inTween)
      {
        this.accumulatedTime += Time.deltaTime;
        // Clamped so the last frame of a segment lands on the end pose: with 3 s per segment, 2.9
        // s so far and a 0.2 s frame, the time becomes 3 and the lerp factor 1.
        this.accumulatedTime = Mathf.Min(this.accumulatedTime, this.recentCameraTrackNode.timeTackToNextNode);
        if (this.recentCameraTrackNode.nextCameraTrackNode != null)
        {
          this.TweenCamera(this.recentCameraTrackNode, this.recentCameraTrackNode.nextCameraTrackNode, this.accumulatedTime);
        }
        else
        {
          // With no next node the camera snaps to the current node each frame, and because the
          // advance below needs a next node, the tween never ends.
          UnityEngine.Debug.LogError("CameraTrackRoute recentCameraTrackNode.nextCameraTrackNode == null");
          this.SetToCamera(this.recentCameraTrackNode);
        }
        // Nodes without stopWhenTweenToHere are passed through, so one step can cross several
        // segments.
        if (this.accumulatedTime >= this.recentCameraTrackNode.timeTackToNextNode && this.recentCameraTrackNode.nextCameraTrackNode != null)
        {
          this.recentCameraTrackNode = this.recentCameraTrackNode.nextCameraTrackNode;
          if (this.recentCameraTrackNode.stopWhenTweenToHere)
          {
            this.inTween = false;
            if (this.actionWhenNextStepFinished != null)
              this.actionWhenNextStepFinished();
          }
          this.accumulatedTime = 0.0f;
        }
      }
    }
    if (!this.toSimulate)
      return;
    this.toSimulate = false;
    this.Init();
    this.inSimulation = true;
  }

  /// <summary>
  /// Does not reset accumulatedTime or inTween.
  /// </summary>
  public void Init()
  {
    this.SetToCamera(this.startCameraTrackNode);
    this.recentCameraTrackNode = this.startCameraTrackNode;
  }

  private void SetToCamera(CameraTrackNode targetTrackNode)
  {
    targetTrackNode.SetToCamera();
  }

  private void TweenCamera(CameraTrackNode startNode, CameraTrackNode endNode, float accumulatedTime)
  {
    float timeTackToNextNode = startNode.timeTackToNextNode;
    Vector3 position = new Vector3(Mathf.Lerp(startNode.transform.localPosition.x, endNode.transform.localPosition.x, accumulatedTime / timeTackToNextNode), Mathf.Lerp(startNode.transform.localPosition.y, endNode.transform.localPosition.y, accumulatedTime / timeTackToNextNode), Mathf.Lerp(startNode.transform.localPosition.z, endNode.transform.localPosition.z, accumulatedTime / timeTackToNextNode));
    Camera.main.transform.localPosition = position;
    Camera.main.transform.localRotation = Quaternion.Lerp(startNode.transform.localRotation, endNode.transform.localRotation, accumulatedTime / timeTackToNextNode);
  }

  private void NextStep()
  {
    this.inTween = true;
  }

  public void NextStep(Action inputActionWhenTweenFinished)
  {
    this.NextStep();
    this.actionWhenNextStepFinished = inputActionWhenTweenFinished;
  }

  public void Stop()
  {
    this.inTween = false;
  }

  /// <summary>
  /// Each stop runs NextBossPointImpl, which fires the cached callback on a boss node or re-arms
  /// itself and steps again.
  /// </summary>
  public void NextBossPoint(Action inputActionWhenFindBossPt)
  {
    this.actionWhenFindBossPtCache = inputActionWhenFindBossPt;
    this.actionWhenNextStepFinished = new Action(this.NextBossPointImpl);
    this.NextStep();
  }

  private void TestActionWhenFindBossPt()
  {
    UnityEngine.Debug.LogError("TestActionWhenFindBossPt");
  }

  private void NextBossPointImpl()
  {
    UnityEngine.Debug.LogError("NextBossPointImpl");
    if (this.recentCameraTrackNode.isBossPoint)
    {
      if (this.actionWhenFindBossPtCache == null)
        return;
      this.actionWhenFindBossPtCache();
      // Cleared after firing, so another NextBossPointImpl run on a boss node finds null and
      // returns.
      this.actionWhenFindBossPtCache = null;
    }
    else
    {
      this.actionWhenNextStepFinished = new Action(this.NextBossPointImpl);
      this.NextStep();
    }
  }

  private void TestCreateEnemy()
  {
    this.testEnemyGO = HelperTools.NewHero("FallenShaman_F");
    this.testEnemyGO.GetComponent<Animation>().Play("Idle");
    this.testEnemyGO.transform.parent = this.GetEnemySpawnPoint();
    this.testEnemyGO.transform.localPosition = Vector3.zero;
    this.testEnemyGO.transform.localRotation = Quaternion.identity;
    this.testEnemyGO.transform.localScale = Vector3.one;
  }

  /// <summary>
  /// Falls back to the current node's own transform when it has no spawn point, and to this route's
  /// transform when there is no current node.
  /// </summary>
  public Transform GetEnemySpawnPoint()
  {
    if (this.recentCameraTrackNode != null)
    {
      if (this.recentCameraTrackNode.enemySpawnPoint != null)
        return this.recentCameraTrackNode.enemySpawnPoint;
      UnityEngine.Debug.LogWarning("Unexpected Result CameraTrackRoute recentCameraTrackNode.enemySpawnPoint == null name = " + this.recentCameraTrackNode.name);
      return this.recentCameraTrackNode.transform;
    }
    UnityEngine.Debug.LogError("Unexpected Result CameraTrackRoute recentCameraTrackNode == null");
    return this.transform;
  }
}
