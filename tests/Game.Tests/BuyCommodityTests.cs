using UnityEngine;
using Xunit;

public class BuyCommodityTests
{
	UIMain ui;
	GameObject wait;
	BuyCommodityPopUp popUp;

	public BuyCommodityTests()
	{
		ui = Scene.MainScene(out wait);
		popUp = Scene.Add<BuyCommodityPopUp>("PopUp");
		popUp.gameObject.SetActive(false);
		popUp.titleLabel = Scene.Add<UILabel>("Title", popUp.gameObject);
		popUp.theGeneralItem = Scene.Add<GeneralItem>("Item", popUp.gameObject);
		popUp.theGeneralItem.iconSprite = Scene.Add<UISprite>("Icon", popUp.theGeneralItem.gameObject);
		popUp.theGeneralItem.countLabel = Scene.Add<UILabel>("Count", popUp.theGeneralItem.gameObject);
		popUp.numInputRoot = Scene.Add<NumInputRoot_BuyItem>("Num", popUp.gameObject);
		popUp.numInputRoot.numLabel = Scene.Add<UILabel>("NumLabel", popUp.numInputRoot.gameObject);
	}

	[Fact]
	public void BuysTheChosenCount()
	{
		popUp.PopUp(new C_Item { ItemID = 1001, Num = 1 });
		Assert.True(popUp.gameObject.activeSelf);
		Assert.Equal(new[] { PopUpManager.PopUpType.BuyCommodityPopUp }, ui.thePopUpManager.openPopUpList);
		Assert.Equal("购买生命药水", popUp.titleLabel.text);
		Assert.Equal("item_1001", popUp.theGeneralItem.iconSprite.spriteName);
		popUp.numInputRoot.OnPlusBtnClicked();
		Assert.Equal("100", popUp.numInputRoot.numLabel.text);
		for (int i = 0; i < 100; i++)
		{
			popUp.numInputRoot.OnMinusBtnClicked();
		}
		Assert.Equal("1", popUp.numInputRoot.numLabel.text);
		popUp.numInputRoot.OnPlusBtnClicked();
		popUp.OnBuyBtnClicked();
		Assert.False(popUp.gameObject.activeSelf);
		Assert.Empty(ui.thePopUpManager.openPopUpList);
		Assert.True(wait.activeSelf);
		Assert.Equal("SendBuyCommodity 1001 2", TestServer.Next());
	}

	[Fact]
	public void InBattleCloseResumesTheHud()
	{
		LoadingManager.Instance.RecentSceneType = SCENE_TYPE.StageScene;
		BattleManager battle = Scene.Add<BattleManager>("Battle");
		battle.Pause((int)BattleManager.PauseType.HudPaused);
		popUp.PopUp(new C_Item { ItemID = 1, Num = 1 });
		Assert.Empty(ui.thePopUpManager.openPopUpList);
		popUp.Close();
		Assert.False(popUp.gameObject.activeSelf);
		Assert.Empty(battle.pauseReasons);
	}
}
