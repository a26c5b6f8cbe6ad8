/*
 * Sends SDK messages to each receiver type and checks the request line that reaches TestServer or
 * the notice shown through AttributeChangeManager. The setup creates an inactive text template
 * that is cloned under Notices, so a purchase notice can be read as the first child's label after
 * one frame.
 */
using System;
using UnityEngine;
using Xunit;

public class SdkTests
{
	GameObject wait;
	GameObject notices;

	public SdkTests()
	{
		Scene.Reset();
		// Start points GameDefine at the listener and discards lines left over from earlier tests.
		TestServer.Start();
		wait = Scene.Make("Wait");
		GameMain main = Scene.Add<GameMain>("GameMain");
		main.waitServerPanel = wait;
		AttributeChangeManager manager = main.theAttributeChangeManager = Scene.Add<AttributeChangeManager>("Manager");
		manager.theTemplate = Scene.Add<AttributeChangeSingleProp>("Text", manager.gameObject);
		manager.theTemplate.contentLabel = manager.theTemplate.gameObject.AddComponent<UILabel>();
		manager.theTemplate.gameObject.SetActive(false);
		notices = manager.singlePropParent = Scene.Make("Notices");
	}

	GameObject Receiver(Type type)
	{
		GameObject go = Scene.Make(type.Name);
		go.AddComponent(type);
		return go;
	}

	[Theory]
	[InlineData(typeof(DLReceiver), "LoginEvent", "user42", "SendLogin 121 user42")]
	[InlineData(typeof(DYReceiver), "LoginEvent", "u", "SendLogin 121 u")]
	[InlineData(typeof(DTHAReceiver), "LoginEvent", "u", "SendLogin 121 u")]
	[InlineData(typeof(ChuBaoReceiver), "LoginEvent", "u", "SendLogin 121 u")]
	[InlineData(typeof(DLReceiver), "LogoutEvent", null, "SendLogout")]
	[InlineData(typeof(DYReceiver), "LogoutEvent", "bye", "SendLogout")]
	[InlineData(typeof(ChuBaoReceiver), "LogoutEvent", "bye", "SendLogout")]
	public void LoginAndLogoutReachTheServer(Type receiver, string message, string arg, string request)
	{
		GameObject go = Receiver(receiver);
		// A null arg sends the message with no parameter; logout expects the same request either
		// way.
		if (arg == null)
		{
			go.SendMessage(message);
		}
		else
		{
			go.SendMessage(message, arg);
		}
		Assert.Equal(request, TestServer.Next());
	}

	[Theory]
	[InlineData(typeof(DLReceiver), "PurchaseSuccess", "购买成功")]
	[InlineData(typeof(DLReceiver), "PurchaseFailed", "购买失败")]
	[InlineData(typeof(DLReceiver), "PurchaseCancel", "购买取消")]
	[InlineData(typeof(DYReceiver), "PurchaseCancel", "购买取消")]
	[InlineData(typeof(DTHAReceiver), "PurchaseFailed", "购买失败")]
	[InlineData(typeof(ChuBaoReceiver), "PurchaseSuccess", "购买成功")]
	[InlineData(typeof(ChuBaoReceiver), "PurchaseCancel", "购买失败")]
	public void PurchaseResultClosesTheWaitPanelAndShowsANotice(Type receiver, string message, string text)
	{
		// The wait panel is opened first, so the check shows that the purchase result closes it;
		// the notice label exists only after one frame has run.
		GameMain.instance.EnterWaitServerPanel();
		Receiver(receiver).SendMessage(message);
		Assert.False(wait.activeSelf);
		Scene.Frames(1);
		Assert.Equal(text, notices.transform.GetChild(0).GetComponent<UILabel>().text);
	}
}
