/*
 * Holds one side's result data: its totals, header details and one entry per scored player or
 * retinue. It also drives the prop root that animates that side's entries. ApplyInfo creates one
 * prop per entry and queues their Animation components. StartFlyingInAnimation plays the first
 * one, and each prop's play-next callback dequeues the next, so the entries fly in one after
 * another. Finished callbacks are counted, and once every prop has reported, the result panel is
 * told this side is done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleSimulationOneSideCountPointStruct
{
    public int totalPoint;
    public int peakArenaGrade;
    public int reborn;
    public string playerPortraitName;
    public string playerName;
    public List<BattleSimulationCountPointStruct> singleCountPointInfoList;
}

public class BattleSimulationCountPointStruct
{
    public bool isPlayer;

    public string playerName;
    public string playerPortraitName;

    public string retinueSpriteName;
    public string retinueRarityMarkName;
    public string retinueName;
}

public class BattleSimulationResultPanelCountPointPropRoot : UICustomPropRoot
{
    public BattleSimulationResultPanel theResultPanel;

    private bool inAnimation = false;
    public bool isLeft = true;

    public Vector3 startPosition;      // Where should THIS prop root be
    public Vector3 targetPosition;
    private int alreadyAppearPropNum = 0;
    private int finishedPropNum = 0;

    #region Animation queue

    public Queue<Animation> animationQueue = new Queue<Animation>();   // Animation queue, for sequency flying animation playing

    #endregion

    #region Start/Update - nothing important, for animation

    public void Start()
    {
        // The root rests at its start position until entries push it upward.
        targetPosition = startPosition;
    }
    
    public void Update()
    {
        // Y-axis position
        if (transform.localPosition.y != targetPosition.y)
        {
            // Moves 20% of the remaining vertical distance each frame, so the root eases toward
            // targetPosition.y while x and z stay as they are.
            Vector3 targetLocalPosition = transform.localPosition;
            transform.localPosition = new Vector3(targetLocalPosition.x, Mathf.Lerp(targetLocalPosition.y, targetPosition.y, 0.2f), targetLocalPosition.z);
        }
    }

    // Set Position
    public void SetPosition(int inputNum)
    {
        // Up to five entries fit at the start position; beyond that the target rises 110 per extra
        // entry, so seven entries give startPosition.y + 220.
        if (inputNum <= 5)
        {
            targetPosition = startPosition;
        }
        else
        {
            targetPosition = new Vector3(targetPosition.x, startPosition.y + 110f * (inputNum - 5), targetPosition.z);
        }
    }

    #endregion
    #region Operations

    // Apply Info
    public void ApplyInfo(BattleSimulationOneSideCountPointStruct inputInfo)
    {
        animationQueue.Clear();

        // customPropList and singleCountPointInfoList are indexed with the same i, so the created
        // props must not outnumber the entries.
        CreateProp(inputInfo.singleCountPointInfoList.Count);

        for (int i = 0; i < customPropList.Count; i++)
        {
            // isLeft is copied to each prop before its ApplyInfo, which reads it.
            customPropList[i].GetComponent<BattleSimulationResultPanelCountPointProp>().isLeft = isLeft;
            customPropList[i].GetComponent<BattleSimulationResultPanelCountPointProp>().ApplyInfo(inputInfo.singleCountPointInfoList[i]);

            animationQueue.Enqueue(customPropList[i].GetComponent<Animation>());
        }

        // Snaps back to the start position so an earlier run's upward offset is not carried over.
        targetPosition = startPosition;
        transform.localPosition = startPosition;
    }

    public void StartFlyingInAnimation()
    {
        // First trigger the flying in Animation
        if (animationQueue.Count > 0)
        {
            inAnimation = true;
            alreadyAppearPropNum = 0;
            finishedPropNum = 0;

            Animation curAnimation = animationQueue.Dequeue();
            if (isLeft)
            {
                curAnimation.Play("CountPointPropFlyingAnimation");
            }
            else
            {
                curAnimation.Play("CountPointPropFlyingAnimationRightVersion");
            }
        }
        else
        {
            // A side with no entries reports finished at once, so the panel's wait for both sides
            // can still end.
            inAnimation = false;
            theResultPanel.OnCountPointPropFlyingInAnimationFinished(isLeft);
        }
    }

    #endregion
    #region Callbacks from below

    public void OnTriggerPointRefresh(BattleSimulationCountPointStruct inputInfo)
    {
        theResultPanel.OnTriggerPointRefresh(inputInfo, isLeft);
    }

    // Called from below prop - used to play the nextProp
    public void OnSinglePropAnimationPlayNext()
    {
        // Counts the entries that have appeared and raises the root as needed before the next one
        // starts.
        alreadyAppearPropNum++;
        SetPosition(alreadyAppearPropNum);

        if (animationQueue.Count > 0)
        {
            inAnimation = true;

            Animation curAnimation = animationQueue.Dequeue();

            if (isLeft)
            {
                curAnimation.Play("CountPointPropFlyingAnimation");
            }
            else
            {
                curAnimation.Play("CountPointPropFlyingAnimationRightVersion");
            }
        }
    }

    // Called from below prop - used to trace the animation finished
    public void OnSinglePropAnimationFinished()
    {
        // The side ends when its last entry finishes, whatever order the entries finish in.
        finishedPropNum++;
        // Completion is compared with customPropList.Count rather than the queue, since the queue
        // is already empty before the last animations end.
        if (finishedPropNum == customPropList.Count)
        {
            inAnimation = false;
            theResultPanel.OnCountPointPropFlyingInAnimationFinished(isLeft);
        }
    }

    #endregion
}
