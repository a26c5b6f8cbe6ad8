/*
 * Shows the end-of-battle result for two sides and steps it through its phases. SetScore fills
 * both player headers and the rewards, then picks a path from the two point totals. When both
 * totals are above zero, the panel fades in and each side's prop root flies in its entries, and
 * each entry reports its points back through OnTriggerPointRefresh. When one side is at zero, a
 * great-win or epic-fail animation plays instead. Both paths end in the get-item phase, which
 * fades in the reward view, shows the win or lose mark from the cached isWin flag and only then
 * shows the confirm and replay buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleSimulationResultPanel : MonoBehaviour
{
    public GameObject countPointRoot;
    public UISprite leftPlayerPortrait;
    public UISprite leftPlayerBorder;
    public UILabel leftPlayerRebornLabel;
    public UILabel leftPlayerNameLabel;
    public GameObject leftPointInfo;
    public UILabel leftPointLabel;
    public UISprite rightPlayerPortrait;
    public UISprite rightPlayerBorder;
    public UILabel rightPlayerRebornLabel;
    public UILabel rightPlayerNameLabel;
    public GameObject rightPointInfo;
    public UILabel rightPointLabel;
    public BattleSimulationResultPanelCountPointPropRoot leftCountPointPropRoot;
    public BattleSimulationResultPanelCountPointPropRoot rightCountPointPropRoot;

    public GameObject greatWinOrEpicFailRoot;
    public GameObject greatWinRoot;
    public GameObject epicFailRoot;
    public Animation greateWinAnimation;
    public Animation epicFailAnimation;

    public GameObject getItemRoot;
    public GeneralItem theRewardItem1;
    public GeneralItem theRewardItem2;
    public GeneralItem theRewardItem3;
    public GameObject confirmBtnOnGetItemRoot;
    public GameObject replayBtnOnGetItemRoot;
    public GameObject winRootInGetItemRoot;
    public GameObject loseRootInGetItemRoot;

    public GameObject vsMark;
    public GameObject winMarkRoot;
    public Animation winMarkAnimation;
    public GameObject loseMarkRoot;
    public Animation loseMarkAnimation;

    public Transform leftRewardPosition;
    public Transform middleLeftRewardPosition;
    public Transform middleRewardPosition;
    public Transform middleRightRewardPosition;
    public Transform rightRewardPosition;

    private int recentLeftPoint;                    // Tracing the left point (for animation calling)
    private int recentRightPoint;

    public bool inFadingAnimation = false;

    /// <summary>
    /// Copied from SetScore's isWin and read later by the get-item phase to choose the win or lose
    /// roots and marks.
    /// </summary>
    private bool isWinCache = false;
    /// <summary>
    /// Set per side when its prop root reports that all entries are finished; both must be true
    /// before the normal get-item phase starts, and SetScore clears them.
    /// </summary>
    private bool leftIsFinished = false;
    private bool rightIsFinished = false;
    /// <summary>
    /// Makes the normal path shift to the get-item phase only once per run; it is cleared when the
    /// normal fade-in finishes.
    /// </summary>
    private bool everShiftToGetItem = false;

    #region Get/Set

    public int RecentLeftPoint
    {
        get { return recentLeftPoint; }
        // Setting either point property also shows that side's point info and writes the number to
        // its label, so the count becomes visible as soon as SetScore resets it to 0.
        set
        {
            recentLeftPoint = value;

            if (leftPointInfo != null)
                leftPointInfo.SetActive(true);
            leftPointLabel.text = recentLeftPoint.ToString();
        }
    }

    public int RecentRightPoint
    {
        get { return recentRightPoint; }
        // Same as the left side: each assignment reveals the point info and refreshes the label.
        set
        {
            recentRightPoint = value;

            if (rightPointInfo != null)
                rightPointInfo.SetActive(true);
            rightPointLabel.text = recentRightPoint.ToString();
        }
    }

    #endregion
    #region PopUp/Close

    public void PopUp()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    #endregion
    #region Main Operations

    // Operation 0: Being called outside
    public void SetScore(BattleSimulationOneSideCountPointStruct inputLeftInfo, 
                         BattleSimulationOneSideCountPointStruct inputRightInfo,
                         bool isWin,
                         List<C_Item> rewardList)
    {
        // Activates the panel before filling it; rewardList must not be null, since
        // ApplyRewardItem reads its Count.
        PopUp();

        // Stuffs leftPart
        leftPlayerPortrait.spriteName = inputLeftInfo.playerPortraitName;
        // A grade above zero is appended to the border sprite name, so grade 2 gives
        // "PortraitBack2", while 0 or below leaves the bare "PortraitBack".
        leftPlayerBorder.spriteName = "PortraitBack" + (inputLeftInfo.peakArenaGrade <= 0 ? string.Empty : inputLeftInfo.peakArenaGrade.ToString());
        leftPlayerRebornLabel.text = inputLeftInfo.reborn.ToString();
        leftPlayerNameLabel.text = inputLeftInfo.playerName;

        // Stuffs rightPart
        rightPlayerPortrait.spriteName = inputRightInfo.playerPortraitName;
        rightPlayerBorder.spriteName = "PortraitBack" + (inputRightInfo.peakArenaGrade <= 0 ? string.Empty : inputRightInfo.peakArenaGrade.ToString());
        rightPlayerRebornLabel.text = inputRightInfo.reborn.ToString();
        rightPlayerNameLabel.text = inputRightInfo.playerName;


        // Normal situation
        if (inputLeftInfo.totalPoint > 0 && inputRightInfo.totalPoint > 0)
        {
            // Normal path, where both sides scored: the panel starts at alpha 0.05 and tweens to 1
            // over one second, and the entries only start flying in once that tween finishes.
            GetComponent<UIPanel>().alpha = 0.05f;
            TweenAlpha curTweenAlpha = TweenAlpha.Begin(gameObject, 1f, 1.0f);
            curTweenAlpha.AddOnFinished(OnTweenAlphaFinishedForNormal);

            countPointRoot.SetActive(true);
            // Both counts restart at 0 and grow as each entry triggers OnTriggerPointRefresh.
            RecentLeftPoint = 0;
            RecentRightPoint = 0;

            greatWinOrEpicFailRoot.SetActive(false);

            vsMark.SetActive(true);
            winMarkRoot.SetActive(false);
            loseMarkRoot.SetActive(false);

            // Builds each side's entries and queues their animations now, so
            // StartFlyingInAnimation has a filled queue when the fade ends.
            leftCountPointPropRoot.ApplyInfo(inputLeftInfo);
            rightCountPointPropRoot.ApplyInfo(inputRightInfo);
        }
        // Great success (left win, right 0-0)
        else if (inputLeftInfo.totalPoint > 0 && inputRightInfo.totalPoint == 0)
        {
            // Great-win path (right total is 0): the point displays are hidden and cleared, and
            // greatWinRoot stays off until the fade finishes and its animation starts.
            GetComponent<UIPanel>().alpha = 0.05f;
            TweenAlpha curTweenAlpha = TweenAlpha.Begin(gameObject, 1f, 1.0f);
            curTweenAlpha.AddOnFinished(OnTweenAlphaFinishedForGreatSuccess);

            if (leftPointInfo != null)
                leftPointInfo.SetActive(false);

            if (rightPointInfo != null)
                rightPointInfo.SetActive(false);

            leftPointLabel.text = string.Empty;
            rightPointLabel.text = string.Empty;

            greatWinOrEpicFailRoot.SetActive(true);
            greatWinRoot.SetActive(false);
            epicFailRoot.SetActive(false);

            vsMark.SetActive(true);
            winMarkRoot.SetActive(false);
            loseMarkRoot.SetActive(false);
        }
        // Epic fail (left 0-0, right win)
        else if (inputLeftInfo.totalPoint == 0 && inputRightInfo.totalPoint > 0)
        {
            // The epic-fail path mirrors the great-win one with the sides swapped. When both
            // totals are 0, none of the three branches runs and no fade or callback is set up.
            GetComponent<UIPanel>().alpha = 0.05f;
            TweenAlpha curTweenAlpha = TweenAlpha.Begin(gameObject, 1f, 1.0f);
            curTweenAlpha.AddOnFinished(OnTweenAlphaFinishedForEpicFail);

            if (leftPointInfo != null)
                leftPointInfo.SetActive(false);

            if (rightPointInfo != null)
                rightPointInfo.SetActive(false);

            leftPointLabel.text = string.Empty;
            rightPointLabel.text = string.Empty;

            greatWinOrEpicFailRoot.SetActive(true);
            greatWinRoot.SetActive(false);
            epicFailRoot.SetActive(false);

            vsMark.SetActive(true);
            winMarkRoot.SetActive(false);
            loseMarkRoot.SetActive(false);
        }

        // Initialization (inactive first)
        getItemRoot.SetActive(false);

        // The reward view stays hidden until the get-item phase, but its items are placed now.
        ApplyRewardItem(rewardList);

        // Resetting both side flags here means a coroutine still waiting from an earlier run finds
        // them false and does nothing.
        isWinCache = isWin;
        leftIsFinished = false;
        rightIsFinished = false;
    }

    /// <summary>
    /// The normal path continues here: it clears the side flags and the shift guard, then starts
    /// both sides' entry animations at once, and each side reports back through
    /// OnCountPointPropFlyingInAnimationFinished.
    /// </summary>
    private void OnTweenAlphaFinishedForNormal()
    {
        inFadingAnimation = false;

        leftIsFinished = false;
        rightIsFinished = false;
        everShiftToGetItem = false;

        leftCountPointPropRoot.StartFlyingInAnimation();
        rightCountPointPropRoot.StartFlyingInAnimation();
    }

    private void OnTweenAlphaFinishedForGreatSuccess()
    {
        // Runs after the great-win fade: it turns on the great-win root and plays its animation;
        // the get-item phase is entered when OnDuangDuangDuangDuangAnimationFinished is called.
        inFadingAnimation = false;

        greatWinRoot.SetActive(true);
        epicFailRoot.SetActive(false);

        greateWinAnimation.Play();
    }

    private void OnTweenAlphaFinishedForEpicFail()
    {
        inFadingAnimation = false;

        greatWinRoot.SetActive(false);
        epicFailRoot.SetActive(true);

        epicFailAnimation.Play();
    }

    // Operation for great success / epic fail
    public void OnDuangDuangDuangDuangAnimationFinished()
    {
        // Get-item phase for the great-win and epic-fail paths: it hides the score and result
        // roots, shows the win or lose part from isWinCache, keeps both buttons off and fades the
        // reward view from 0.05 to 1 over 0.5 seconds.
        countPointRoot.SetActive(false);
        greatWinOrEpicFailRoot.SetActive(false);

        getItemRoot.SetActive(true);
        winRootInGetItemRoot.SetActive(isWinCache);
        loseRootInGetItemRoot.SetActive(!isWinCache);
        confirmBtnOnGetItemRoot.SetActive(false);
        replayBtnOnGetItemRoot.SetActive(false);
        getItemRoot.GetComponent<UIPanel>().alpha = 0.05f;

        TweenAlpha curTweenAlpha = TweenAlpha.Begin(getItemRoot, 0.5f, 1.0f);
        // Both handlers run when the fade ends, so on this path the buttons and the result mark
        // appear together, whereas the normal path shows the mark before its fade.
        curTweenAlpha.AddOnFinished(ShowConfirmBtnOnGetItemPanel);
        curTweenAlpha.AddOnFinished(ShowWinLoseMark);
    }

    // Will be called outside
    public void ApplyRewardItem(List<C_Item> rewardList)
    {
        // Places up to three items by count: 1 goes to the middle slot, 2 go to middle-left and
        // middle-right, and 3 go to left, middle and right. Each is reparented with zero local
        // position and unit scale so it sits exactly on its slot. Any other count, such as 0 or 4,
        // hides all three.
        if (rewardList.Count == 1)
        {
            theRewardItem1.ApplyInfo(rewardList[0]);
            theRewardItem2.Hide();
            theRewardItem3.Hide();

            theRewardItem1.transform.parent = middleRewardPosition;
            theRewardItem1.transform.localPosition = Vector3.zero;
            theRewardItem1.transform.localScale = Vector3.one;
        }
        else if (rewardList.Count == 2)
        {
            theRewardItem1.ApplyInfo(rewardList[0]);
            theRewardItem2.ApplyInfo(rewardList[1]);
            theRewardItem3.Hide();

            theRewardItem1.transform.parent = middleLeftRewardPosition;
            theRewardItem1.transform.localPosition = Vector3.zero;
            theRewardItem1.transform.localScale = Vector3.one;

            theRewardItem2.transform.parent = middleRightRewardPosition;
            theRewardItem2.transform.localPosition = Vector3.zero;
            theRewardItem2.transform.localScale = Vector3.one;
        }
        else if (rewardList.Count == 3)
        {
            theRewardItem1.ApplyInfo(rewardList[0]);
            theRewardItem2.ApplyInfo(rewardList[1]);
            theRewardItem3.ApplyInfo(rewardList[2]);

            theRewardItem1.transform.parent = leftRewardPosition;
            theRewardItem1.transform.localPosition = Vector3.zero;
            theRewardItem1.transform.localScale = Vector3.one;

            theRewardItem2.transform.parent = middleRewardPosition;
            theRewardItem2.transform.localPosition = Vector3.zero;
            theRewardItem2.transform.localScale = Vector3.one;

            theRewardItem3.transform.parent = rightRewardPosition;
            theRewardItem3.transform.localPosition = Vector3.zero;
            theRewardItem3.transform.localScale = Vector3.one;
        }
        // No reward or too many rewards: hide all
        else
        {
            theRewardItem1.Hide();
            theRewardItem2.Hide();
            theRewardItem3.Hide();
        }
    }

    #endregion
    #region Callbacks from below hierarchy

    // Called from the core single prop
    public void OnTriggerPointRefresh(BattleSimulationCountPointStruct inputInfo, bool isLeft)
    {
        if (isLeft)
        {
            // A player entry is worth 3 points and a retinue entry 1, matching the values shown on
            // each entry; for example, one player and two retinues bring that side to 5.
            RecentLeftPoint += (inputInfo.isPlayer ? 3 : 1);
        }
        else
        {
            RecentRightPoint += (inputInfo.isPlayer ? 3 : 1);
        }
    }


    // Called from the prop root
    public void OnCountPointPropFlyingInAnimationFinished(bool isLeft)
    {
        // Each side's prop root calls this once all its entries are done, in either order.
        if (isLeft)
        {
            leftIsFinished = true;
        }
        else
        {
            rightIsFinished = true;
        }

        if (leftIsFinished && rightIsFinished && (!everShiftToGetItem))
        {
            // Set before the delay, so a repeated report cannot start a second coroutine.
            everShiftToGetItem = true;

            StartCoroutine(DelayedShiftToGetItemPhase(0.5f));
        }
    }

    private IEnumerator DelayedShiftToGetItemPhase(float delayedTime)
    {
        // The flags are checked again after the half-second wait because SetScore may have reset
        // them in between.
        yield return new WaitForSeconds(delayedTime);

        if (leftIsFinished && rightIsFinished)
        {
            // Normal-path get-item phase: it swaps the VS mark for the win or lose mark right
            // away, hides the score area and fades in the reward view, while the buttons wait for
            // the fade to end.
            vsMark.SetActive(false);

            if (isWinCache)
            {
                winMarkRoot.SetActive(true);
                winMarkAnimation.Play();
            }
            else
            {
                loseMarkRoot.SetActive(true);
                loseMarkAnimation.Play();
            }

            countPointRoot.SetActive(false);

            getItemRoot.SetActive(true);
            winRootInGetItemRoot.SetActive(isWinCache);
            loseRootInGetItemRoot.SetActive(!isWinCache);
            confirmBtnOnGetItemRoot.SetActive(false);
            replayBtnOnGetItemRoot.SetActive(false);
            getItemRoot.GetComponent<UIPanel>().alpha = 0.05f;

            TweenAlpha curTweenAlpha = TweenAlpha.Begin(getItemRoot, 0.5f, 1.0f);
            curTweenAlpha.AddOnFinished(ShowConfirmBtnOnGetItemPanel);
        }
    }

    private void ShowConfirmBtnOnGetItemPanel()
    {
        // Advances the tutorial step before the buttons become usable.
        TutorialManager.Instance.OnTutorialStep();

        confirmBtnOnGetItemRoot.SetActive(true);
        replayBtnOnGetItemRoot.SetActive(true);
    }

    private void ShowWinLoseMark()
    {
        // Replaces the VS mark with the result mark chosen by isWinCache.
        vsMark.SetActive(false);

        if (isWinCache)
        {
            winMarkRoot.SetActive(true);
            winMarkAnimation.Play();
        }
        else
        {
            loseMarkRoot.SetActive(true);
            loseMarkAnimation.Play();
        }
    }

    #endregion
}
