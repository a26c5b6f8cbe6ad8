/*
 * Logs each event and forwards it to a matching DL_ handler on GameMain.instance; cancel, success
 * and failure each have their own handler.
 */
using UnityEngine;

public class DLReceiver : MonoBehaviour//Unity 的Gameobject消息管理器
{
	public DLReceiver()
	{
	}

	public void LoginEvent(string msg)
	{		
		Debug.Log("DL____LoginEvent!");
		Debug.Log(msg);
		// The login message string is passed on as it is, without parsing.
		GameMain.instance.DL_LoginEvent(msg);
	}
	
	public void LogoutEvent()
	{		
		Debug.Log("DL____LogoutEvent!");
		GameMain.instance.DL_LogoutEvent();
	}
	
	public void PurchaseCancel()//購買取消
	{
		Debug.Log("DL____PurchaseCancel!");
		GameMain.instance.DL_PurchaseCancel();
	}
	
	public void PurchaseSuccess()//購買成功
	{
		Debug.Log("DL____PurchaseSuccess!");
		GameMain.instance.DL_PurchaseSuccess();
	}
	
	public void PurchaseFailed()//購買失敗
	{
		Debug.Log("DL____PurchaseFailed!");
		GameMain.instance.DL_PurchaseFailed();
	}
	

}
