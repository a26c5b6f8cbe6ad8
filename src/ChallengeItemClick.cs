/*
 * Backs one entry of the challenge list: ApplyInfo writes its remaining-attempts text and hides
 * the VIP label, and a click dispatches on challengeItemID to either a UI state change or a server
 * request shown behind the wait panel.
 */
using UnityEngine;

public class ChallengeItemClick : MonoBehaviour
{
  /// <summary>
  /// Picks the case in ChallengeItemBtnClick; the ids with a case are 1 to 5 and 8 to 11.
  /// </summary>
  public int challengeItemID;
  public UILabel challengeItemNameLabel;
  public UILabel limitTimesLabel;
  public UILabel vipLevelUPTimesLabel;
  public UILabel rewardsLabel;

  public void ApplyInfo(C_ChallengeInfo challengeInfo)
  {
    Debug.Log("challengeInfo.battleTimes:" + challengeInfo.battleTimes.ToString());
    // Remaining is totalTimes minus battleTimes; with 5 total and 2 fought, the format receives 3
    // and 5.
    this.limitTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.还剩次数0_1), (challengeInfo.totalTimes - challengeInfo.battleTimes).ToString(), challengeInfo.totalTimes.ToString());
    // The VIP label is hidden whatever the info holds.
    this.vipLevelUPTimesLabel.gameObject.SetActive(false);
  }

  public void ChallengeItemBtnClick()
  {
    // Most entries check that their feature is unlocked first. Case 3 has no check and only sends
    // a request, while an id with no case does nothing.
    switch (this.challengeItemID)
    {
      case 1:
        if (!HelperTools.CheckFunctionUnlocked(10))
          break;
        // Even when unlocked, id 1 only logs an error.
        Debug.LogError("Legacy");
        break;
      case 2:
        if (!HelperTools.CheckFunctionUnlocked(7))
          break;
        UIMain.Instance.FadeToUIState(UIState.SecretPlaceState);
        break;
      case 3:
        // Request entries raise the wait panel before sending, and change no UI state here.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.GetCurrentOpponent();
        break;
      case 4:
        if (!HelperTools.CheckFunctionUnlocked(8))
          break;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEnterDamageLadder();
        break;
      case 5:
        if (!HelperTools.CheckFunctionUnlocked(9))
          break;
        UIMain.Instance.FadeToUIState(UIState.GoblinsTreasuresState);
        break;
      case 8:
        if (!HelperTools.CheckFunctionUnlocked(40))
          break;
        UIMain.Instance.FadeToUIState(UIState.GrandSecret);
        break;
      case 9:
        if (!HelperTools.CheckFunctionUnlocked(42))
          break;
        UIMain.Instance.FadeToUIState(UIState.WantedBossState);
        break;
      case 10:
        if (!HelperTools.CheckFunctionUnlocked(45))
          break;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEnterSurvivorTrial();
        break;
      case 11:
        if (!HelperTools.CheckFunctionUnlocked(46))
          break;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEnterSkillBattle();
        break;
    }
  }
}
