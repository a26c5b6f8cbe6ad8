/*
 * Routes clicks from navigation buttons. OnClick runs navBtnClick with navBtn and then
 * playerSkillBtnClick with playerSkillBtnNum, so one button passes through both tables, and a
 * value with no case does nothing in that table. Entries either fade to a UI state or panel, send
 * a server request after raising the wait panel, or register a static handler with
 * theUIMainMoreBtn and then close the more-button panel. Several entries first require
 * CheckFunctionUnlocked to pass. The level-select layout code sizes the panel from the vertical
 * gap between a top and a bottom marker object.
 */
using System;
using UnityEngine;

public class NavBtnClick : MonoBehaviour
{
  public GameObject LevelSelectPanel;

  public GameObject LevelSelectTemplate;

  public GameObject LevelGridRoot;

  public GameObject levelSelectBg;

  public GameObject topWorldPosition;

  public GameObject bottomWorldPosition;

  public UIPanel LevelGridRootUIPanel;

  public UISprite LevelSelectBgUISprite;

  private LevelItemsInfo mLevelItemInfo;

  /// <summary>
  /// Case key for navBtnClick; the default 0 matches no case.
  /// </summary>
  public int navBtn;

  /// <summary>
  /// Case key for playerSkillBtnClick; 0 matches no case and -1 fades to the main state.
  /// </summary>
  public int playerSkillBtnNum;

  /// <summary>
  /// Static fields are shared by every instance; ScreenPosInit sets this width to 768 and passes it
  /// to SetRect.
  /// </summary>
  private static int mScreenWorldWidth;

  /// <summary>
  /// Top marker y minus panel y, measured by CalculateOperatingAreaSize in this object's local
  /// space.
  /// </summary>
  private static float mScreenOffset;

  /// <summary>
  /// Top marker y minus bottom marker y in the same space; used as the background height.
  /// </summary>
  private static float operatingAreaHeight;

  private void Start()
  {
  }

  private void Update()
  {
  }

  private void OnClick()
  {
    // Both tables run on each click; a button with navBtn 5 and playerSkillBtnNum 0 only toggles
    // the challenge state, since neither table has a case 0.
    this.navBtnClick(this.navBtn);
    NavBtnClick.playerSkillBtnClick(this.playerSkillBtnNum);
  }

  private void navBtnClick(int nav)
  {
    switch (nav)
    {
      case 1:
        UIMain.Instance.FadeToUIState(UIState.MainState);
        break;
      case 2:
        // Case 2 toggles: from LeadingState it goes back to MainState, otherwise it opens
        // LeadingState; case 5 does the same with ChallengeState.
        if (UIMain.Instance.RecentUISTate != UIState.LeadingState)
        {
          UIMain.Instance.FadeToUIState(UIState.LeadingState);
          break;
        }
        UIMain.Instance.FadeToUIState(UIState.MainState);
        break;
      case 3:
        // Cases 3, 4 and 6 fade to their panel first and then clear the UI state stack.
        UIMain.Instance.FadeToRetinueDetailPanelWithTop();
        UIMain.Instance.ClearUIStateStack();
        break;
      case 4:
        UIMain.Instance.FadeToShopPanel();
        UIMain.Instance.ClearUIStateStack();
        break;
      case 5:
        if (UIMain.Instance.RecentUISTate != UIState.ChallengeState)
        {
          UIMain.Instance.FadeToUIState(UIState.ChallengeState);
          break;
        }
        UIMain.Instance.FadeToUIState(UIState.MainState);
        break;
      case 6:
        UIMain.Instance.FadeToLevelSelectState();
        UIMain.Instance.ClearUIStateStack();
        break;
      case 7:
        GameMain.instance.EnterWaitServerPanel();
        // The panel component is fetched through GetHelp and stored on UIMain before the two info
        // requests are sent.
        UIMain.Instance.theSevenDayTargetPanel = UIMain.Instance.GetHelp(UIState.SevenDayTargetState, UIMain.Instance.theSevenDayTargetPanel).GetComponent<SevenDayTargetPanel>();
        NetSender.instance.SEND_SEVEN_DAYS_STORE_GET_INFO();
        NetSender.instance.SEND_SEVEN_DAYS_TARGET_GET_IFNO();
        break;
      case 20:
        UIMain.Instance.FadeToUIState(UIState.RechargeState);
        break;
      case 21:
        UIMain.Instance.FadeToUIState(UIState.FirstChargeRewardState);
        break;
      case 22:
        // The handler is registered before the close call; case 25 and the more-panel entries of
        // playerSkillBtnClick use the same order.
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnNavBtn22Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 23:
        UIMain.Instance.FadeToUIState(UIState.CouponState);
        break;
      case 24:
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_TimesTarget_GetInfo();
        break;
      case 25:
        // Case 25 is the only entry in this table behind an unlock check.
        if (!HelperTools.CheckFunctionUnlocked(64))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnNavBtn25Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
    }
  }

  /// <summary>
  /// Static, so it reads no instance fields; OnClick supplies playerSkillBtnNum.
  /// </summary>
  public static void playerSkillBtnClick(int num)
  {
    switch (num)
    {
      case -1:
        UIMain.Instance.FadeToUIState(UIState.MainState);
        break;
      case 1:
        UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
        break;
      case 2:
        UIMain.Instance.FadeToSmeltPanel(false);
        break;
      case 3:
        UIMain.Instance.FadeToUIState(UIState.RetinueListState);
        break;
      case 4:
        // Cases 4, 6, 9, 22 and 23 send a request behind the wait panel with no unlock check; case
        // 10 does the same after one.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_GET_LIST(0);
        break;
      case 5:
        if (!HelperTools.CheckFunctionUnlocked(23))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn5Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 6:
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ENTER_ACTIVITY();
        break;
      case 7:
        if (!HelperTools.CheckFunctionUnlocked(21))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn7Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 8:
        if (!HelperTools.CheckFunctionUnlocked(22))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn8Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 9:
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACHIEVEMENT_GET_INFO();
        break;
      case 10:
        if (!HelperTools.CheckFunctionUnlocked(37))
          break;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_VITALITY_GET_INFO();
        break;
      case 11:
        if (!HelperTools.CheckFunctionUnlocked(27))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn11Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 12:
        if (!HelperTools.CheckFunctionUnlocked(26))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn12Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 13:
        if (!HelperTools.CheckFunctionUnlocked(41))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn13Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 14:
        UIMain.Instance.FadeToUIState(UIState.FriendState);
        break;
      case 15:
        if (!HelperTools.CheckFunctionUnlocked(47))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn15Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 16:
        if (!HelperTools.CheckFunctionUnlocked(43))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn16Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 17:
        // Unlike the other entries that close the more-button panel, case 17 has no unlock check.
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn17Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 18:
        if (!HelperTools.CheckFunctionUnlocked(44))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn18Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 19:
        UIMain.Instance.FadeToUIState(UIState.ChatState);
        break;
      case 20:
        if (!HelperTools.CheckFunctionUnlocked(53))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn20Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 21:
        if (!HelperTools.CheckFunctionUnlocked(52))
          break;
        UIMain.Instance.theUIMainMoreBtn.RegiseterOnCloseAnimationEvent(new Action(NavBtnClick.OnPlayerSkillBtn21Clicked));
        UIMain.Instance.theUIMainMoreBtn.OnCloseMoreBtnPanelClicked();
        break;
      case 22:
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendPlanesEnter();
        break;
      case 23:
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendOverServerRequest();
        break;
    }
  }

  /// <summary>
  /// Registered by navBtnClick case 22; fades to the notice panel and clears the stack like cases
  /// 3, 4 and 6.
  /// </summary>
  public static void OnNavBtn22Clicked()
  {
    UIMain.Instance.FadeToNoticePanel();
    UIMain.Instance.ClearUIStateStack();
  }

  /// <summary>
  /// Most handlers that open a state or panel also call OnTutorialStep afterwards;
  /// OnNavBtn22Clicked, OnPlayerSkillBtn17Clicked and the request-sending handlers do not.
  /// </summary>
  public static void OnPlayerSkillBtn5Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.SmeltState);
    TutorialManager.Instance.OnTutorialStep();
  }

  /// <summary>
  /// This and the handlers for 11, 16, 20 and 21 only raise the wait panel and send a request.
  /// </summary>
  public static void OnPlayerSkillBtn7Clicked()
  {
    GameMain.instance.EnterWaitServerPanel();
    NetSender.instance.SendSecretStoreRefresh(2, true, 1);
  }

  public static void OnPlayerSkillBtn8Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.MineState);
    TutorialManager.Instance.OnTutorialStep();
  }

  public static void OnPlayerSkillBtn11Clicked()
  {
    GameMain.instance.EnterWaitServerPanel();
    NetSender.instance.SendEnterMysteryCave();
  }

  public static void OnPlayerSkillBtn12Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.BlackMarketeerState);
    TutorialManager.Instance.OnTutorialStep();
  }

  public static void OnPlayerSkillBtn13Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.GambleStoneState);
    TutorialManager.Instance.OnTutorialStep();
  }

  public static void OnPlayerSkillBtn15Clicked()
  {
    UIMain.Instance.FadeToGuildPanel();
    TutorialManager.Instance.OnTutorialStep();
  }

  public static void OnPlayerSkillBtn17Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.OptionState);
  }

  public static void OnPlayerSkillBtn18Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.EnchantState);
    TutorialManager.Instance.OnTutorialStep();
  }

  public static void OnPlayerSkillBtn16Clicked()
  {
    GameMain.instance.EnterWaitServerPanel();
    NetSender.instance.SendWishRank();
  }

  public static void OnPlayerSkillBtn20Clicked()
  {
    GameMain.instance.EnterWaitServerPanel();
    NetSender.instance.Send_GetBeliefInfo();
  }

  public static void OnPlayerSkillBtn21Clicked()
  {
    GameMain.instance.EnterWaitServerPanel();
    NetSender.instance.SendEnterAlchemy();
  }

  public static void OnNavBtn25Clicked()
  {
    UIMain.Instance.FadeToUIState(UIState.RelicPalaceState);
    TutorialManager.Instance.OnTutorialStep();
  }

  /// <summary>
  /// Sizes the level-select panel from the marker objects. The 360 and 200 offsets are fixed layout
  /// values.
  /// </summary>
  private void ScreenPosInit()
  {
    NavBtnClick.mScreenWorldWidth = 768;
    this.CalculateOperatingAreaSize();
    // Example: top marker at y 500 and panel at y 100 give an offset of 400, so the panel moves to
    // y 40.
    this.LevelSelectPanel.transform.localPosition = new Vector3(0.0f, NavBtnClick.mScreenOffset - 360f);
    // With the top marker at 500 and the bottom at -300 the background becomes 800 high; the float
    // is truncated to int.
    this.LevelSelectBgUISprite.height = (int) NavBtnClick.operatingAreaHeight;
    print(NavBtnClick.mScreenOffset.ToString() + ",,," + NavBtnClick.operatingAreaHeight.ToString());
    // The grid clip rect is 768 wide and 200 less than the background, e.g. 600 for an 800
    // background.
    this.LevelGridRootUIPanel.SetRect(0.0f, 0.0f, NavBtnClick.mScreenWorldWidth, this.LevelSelectBgUISprite.height - 200);
  }

  /// <summary>
  /// Measures on inactive copies: each copy gets its original's parent, local position and scale,
  /// then is reparented to this object, so its local y is read in one shared space even when the
  /// markers sit under different parents.
  /// </summary>
  private void CalculateOperatingAreaSize()
  {
    GameObject topCopy = UnityEngine.Object.Instantiate<GameObject>(this.topWorldPosition);
    GameObject bottomCopy = UnityEngine.Object.Instantiate<GameObject>(this.bottomWorldPosition);
    GameObject panelCopy = UnityEngine.Object.Instantiate<GameObject>(this.LevelSelectPanel);
    topCopy.transform.parent = this.topWorldPosition.transform.parent;
    topCopy.transform.localPosition = this.topWorldPosition.transform.localPosition;
    topCopy.transform.localScale = this.topWorldPosition.transform.localScale;
    bottomCopy.transform.parent = this.bottomWorldPosition.transform.parent;
    bottomCopy.transform.localPosition = this.bottomWorldPosition.transform.localPosition;
    bottomCopy.transform.localScale = this.bottomWorldPosition.transform.localScale;
    panelCopy.transform.parent = this.LevelSelectPanel.transform.parent;
    panelCopy.transform.localPosition = this.LevelSelectPanel.transform.localPosition;
    panelCopy.transform.localScale = this.LevelSelectPanel.transform.localScale;
    // Reassigning parent keeps the world position, so these copies' local coordinates become
    // relative to this object.
    topCopy.transform.parent = this.transform;
    bottomCopy.transform.parent = this.transform;
    panelCopy.transform.parent = this.transform;
    // Deactivated so the copies are not shown.
    topCopy.SetActive(false);
    bottomCopy.SetActive(false);
    panelCopy.SetActive(false);
    NavBtnClick.operatingAreaHeight = topCopy.transform.localPosition.y - bottomCopy.transform.localPosition.y;
    // Both values are differences of local y in this object's space, so any shared offset of that
    // space cancels out.
    NavBtnClick.mScreenOffset = topCopy.transform.localPosition.y - panelCopy.transform.localPosition.y;
  }
}
