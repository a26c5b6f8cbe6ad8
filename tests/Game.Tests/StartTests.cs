/*
 * Checks two flows driven by GameMain. A queued string appears as a clone of the text template
 * under Notices and is removed within thirty frames, and StartToAlert opens the general pop-up
 * without its cancel button and runs the action once on confirm.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	GameObject notices;
	GeneralPopUpPanel popUp;

	public StartTests()
	{
		Scene.Reset();
		GameMain main = Scene.Add<GameMain>("GameMain");
		AttributeChangeManager manager = main.theAttributeChangeManager = Scene.Add<AttributeChangeManager>("Manager");
		manager.theTemplate = Scene.Add<AttributeChangeSingleProp>("Text", manager.gameObject);
		manager.theTemplate.contentLabel = manager.theTemplate.gameObject.AddComponent<UILabel>();
		manager.theTemplate.gameObject.SetActive(false);
		notices = manager.singlePropParent = Scene.Make("Notices");
		popUp = Scene.Add<UIMain>("UIMain").theGeneralPopUpPanel = Scene.Add<GeneralPopUpPanel>("PopUp");
		popUp.titleLabel = Scene.Add<UILabel>("Title", popUp.gameObject);
		popUp.contentLabel = Scene.Add<UILabel>("Content", popUp.gameObject);
		// cancelBtn is a plain object, so the test can see the alert hide it.
		popUp.cancelBtn = Scene.Make("Cancel", popUp.gameObject);
		popUp.gameObject.SetActive(false);
	}

	[Fact]
	public void GameMainDrivesAQueuedNoticeToTheEnd()
	{
		AttributeChangeManager.PopUpStringLabel("Hello");
		// PopUpStringLabel only queues the text; nothing is placed under Notices until a frame
		// runs.
		Assert.Equal(0, notices.transform.childCount);
		Scene.Frames(1);
		Assert.Equal("Hello", notices.transform.GetChild(0).GetComponent<UILabel>().text);
		Scene.Frames(30);
		Assert.Equal(0, notices.transform.childCount);
	}

	[Fact]
	public void AlertShowsTheTipsAndRunsTheActionOnConfirm()
	{
		int confirmed = 0;
		GameMain.instance.StartToAlert("Download", delegate { confirmed++; });
		Scene.Frames(5);
		Assert.True(popUp.gameObject.activeSelf);
		Assert.False(popUp.cancelBtn.activeSelf);
		Assert.Equal("提示 Download", popUp.titleLabel.text + " " + popUp.contentLabel.text);
		popUp.gameObject.SendMessage("OnConfirmBtnClicked");
		Scene.Frames(5);
		Assert.Equal(1, confirmed);
		Assert.False(popUp.gameObject.activeSelf);
	}
}
