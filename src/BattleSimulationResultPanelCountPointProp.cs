/*
 * Shows one entry in a side's count list, either a player or a retinue, together with its point
 * value. ApplyInfo caches the entry data and places its animated part 400 units off to the left or
 * right, depending on isLeft. The remaining methods pass animation progress and the point trigger
 * up to the owning prop root, which is reached through thePropRoot.
 */
using UnityEngine;

public class BattleSimulationResultPanelCountPointProp : UICustomProp
{
    public GameObject animationRoot;

    public GameObject showPlayerRoot;
    public UISprite playerIcon;
    public GameObject showRetinueRoot;
    public UISprite retinueIcon;
    public UISprite retinueRarityMark;
    public UILabel showingContentLabel;

    public bool isLeft = false;

    private BattleSimulationCountPointStruct countPointStructCache;     // info about the single prop.

    #region Operations

    // Operation 0.0
    public void ApplyInfo(BattleSimulationCountPointStruct inputInfo)
    {
        countPointStructCache = inputInfo;

        // Players score 3 and retinues 1. The label fills the localized format string with the
        // name and that number, so these values must match the panel's point counting.
        if (inputInfo.isPlayer)
        {
            showPlayerRoot.SetActive(true);
            showRetinueRoot.SetActive(false);

            playerIcon.spriteName = inputInfo.playerPortraitName;
            showingContentLabel.text = string.Format(LSCManager.GetLS(LSInfo._0_存活__1_分), inputInfo.playerName, 3);
        }
        else
        {
            showPlayerRoot.SetActive(false);
            showRetinueRoot.SetActive(true);

            retinueIcon.spriteName = inputInfo.retinueSpriteName;
            retinueRarityMark.spriteName = inputInfo.retinueRarityMarkName;
            showingContentLabel.text = string.Format(LSCManager.GetLS(LSInfo._0_存活__1_分), inputInfo.retinueName, 1);
        }

        // The prop root has to set isLeft before this call, since it picks the side the entry
        // starts from.
        if (isLeft)
        {
            animationRoot.transform.localPosition = new Vector3(-400f, 0f, 0f);
        }
        else
        {
            animationRoot.transform.localPosition = new Vector3(400f, 0f, 0f);
        }
    }

    // Refresh the point
    public void OnTriggerPointRefresh()
    {
        // Handle to the root
        thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnTriggerPointRefresh(countPointStructCache);
    }

    /// <summary>
    /// Lets the root start the next entry's animation while this one is still running.
    /// </summary>
    public void OnFlyingAnimationPlayNext()
    {
        thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnSinglePropAnimationPlayNext();
    }

    // Call the root to refresh the next animation
    public void OnFlyingAnimationFinished()
    {
        thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnSinglePropAnimationFinished();
    }

    #endregion
}
