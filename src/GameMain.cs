/*
 * Receives messages from four SDK channels by method name and funnels them into three shared
 * paths: each login event passes its message with GameDefine.THIRD_PARTY_ID to NetSender, each
 * logout calls SendLogout, and each purchase result hides the waiting cover and queues a localized
 * notice. Awake publishes the instance, and Update forwards every frame to the notice manager once
 * one is wired.
 */
using System;
using UnityEngine;

/// <summary>
/// The start of the game. It drives the scene's notice manager each frame, covers the screen while
/// a server reply is awaited, and receives the SDK messages the channel receivers forward.
/// </summary>
public class GameMain : MonoBehaviour
{
	public static GameMain instance;

	public AttributeChangeManager theAttributeChangeManager;
	public GameObject waitServerPanel;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		// Without a wired manager no notices advance; the host wires it in BuildStartScene.
		if (theAttributeChangeManager != null)
		{
			theAttributeChangeManager.ExternalUpdate();
		}
	}

	public void EnterWaitServerPanel()
	{
		waitServerPanel.SetActive(true);
	}

	public void ExitWaitServerPanel()
	{
		waitServerPanel.SetActive(false);
	}

	public void StartToAlert(string tips, Action onConfirm)
	{
		// onConfirm runs when the box's confirm button is clicked; false keeps the cancel button
		// hidden.
		UIMain.Instance.theGeneralPopUpPanel.PopUp(LSCManager.GetLS(LSInfo.提示), tips, onConfirm, false);
	}

	/// <summary>
	/// These method names are the SendMessage names, so renaming one stops its message from
	/// arriving.
	/// </summary>
	public void DL_LoginEvent(string msg)
	{
		SendLogin(msg);
	}

	public void DL_LogoutEvent()
	{
		NetSender.instance.SendLogout();
	}

	public void DL_PurchaseSuccess()
	{
		OnPurchaseResult(LSInfo.购买成功);
	}

	public void DL_PurchaseFailed()
	{
		OnPurchaseResult(LSInfo.购买失败);
	}

	public void DL_PurchaseCancel()
	{
		OnPurchaseResult(LSInfo.购买取消);
	}

	public void DY_LoginEvent(string msg)
	{
		SendLogin(msg);
	}

	public void DY_LogoutEvent()
	{
		NetSender.instance.SendLogout();
	}

	public void DY_PurchaseSuccess()
	{
		OnPurchaseResult(LSInfo.购买成功);
	}

	public void DY_PurchaseFailed()
	{
		OnPurchaseResult(LSInfo.购买失败);
	}

	public void DY_PurchaseCancel()
	{
		OnPurchaseResult(LSInfo.购买取消);
	}

	public void DTHA_LoginEvent(string msg)
	{
		SendLogin(msg);
	}

	public void DTHA_PurchaseSuccess()
	{
		OnPurchaseResult(LSInfo.购买成功);
	}

	public void DTHA_PurchaseFailed()
	{
		OnPurchaseResult(LSInfo.购买失败);
	}

	public void CB_LoginEvent(string msg)
	{
		SendLogin(msg);
	}

	public void CB_Logout()
	{
		NetSender.instance.SendLogout();
	}

	public void CB_PurchaseSuccess()
	{
		OnPurchaseResult(LSInfo.购买成功);
	}

	public void CB_PurchaseFailed()
	{
		OnPurchaseResult(LSInfo.购买失败);
	}

	private void SendLogin(string msg)
	{
		NetSender.instance.SendLogin(GameDefine.THIRD_PARTY_ID, msg);
	}

	private void OnPurchaseResult(LSInfo resultText)
	{
		// Any purchase result ends the wait, so the cover shown by EnterWaitServerPanel comes down
		// before the notice is queued.
		ExitWaitServerPanel();
		AttributeChangeManager.PopUpStringLabel(LSCManager.GetLS(resultText));
	}
}
