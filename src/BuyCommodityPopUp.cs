/*
 * Shows a purchase dialog for one item: PopUp fills the title, item display and quantity input and
 * caches the item, the buy button closes the dialog and sends a buy request with the cached item
 * id and the chosen quantity, and Close hides it again.
 */
using System;
using UnityEngine;

public class BuyCommodityPopUp : MonoBehaviour
{
  public UILabel titleLabel;
  public GeneralItem theGeneralItem;
  public NumInputRoot_BuyItem numInputRoot;
  private C_Item targetItemCache;

  public void PopUp(C_Item targetItem)
  {
    this.gameObject.SetActive(true);
    // Registration happens only in MainScene, and Close deregisters under the same check, so the
    // two stay paired.
    if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
      UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.BuyCommodityPopUp);
    this.targetItemCache = targetItem;
    ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(targetItem.ItemID);
    this.titleLabel.text = LSCManager.GetLS(LSInfo.购买) + itemConfig.name;
    this.theGeneralItem.ApplyInfo(targetItem);
    this.numInputRoot.Init(100, 100);
  }

  public void OnBuyBtnClicked()
  {
    this.Close();
    GameMain.instance.EnterWaitServerPanel();
    UIMain.Instance.BuyCommodity(this.targetItemCache.ItemID, this.numInputRoot.FinalNum);
  }

  public void Close()
  {
    this.gameObject.SetActive(false);
    if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
      UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.BuyCommodityPopUp);
    if (BattleManager.Instance == null)
      return;
    BattleManager.Instance.Resume(BattleManager.PauseType.HudPaused);
  }
}
