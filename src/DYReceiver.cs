/*
 * Logs each event and forwards it to a matching DY_ handler on GameMain.instance.
 */
using UnityEngine;

public class DYReceiver : MonoBehaviour//Unity 的Gameobject消息管理器
{
	public DYReceiver()
	{}
	
	public void LoginEvent(string msg)
	{		
		Debug.Log("DY____LoginEvent!");
		Debug.Log(msg);
		GameMain.instance.DY_LoginEvent(msg);
	}
	
	public void LogoutEvent(string msg)
	{		
		Debug.Log("DY____LogoutEvent!");
		Debug.Log(msg);
		// The logout message is only logged; the handler is called with no argument.
		GameMain.instance.DY_LogoutEvent();
	}
	
	public void PurchaseCancel()//購買取消
	{
		Debug.Log("DY____PurchaseCancel!");
		// A cancel gets its own handler, separate from the one for failure.
		GameMain.instance.DY_PurchaseCancel();
	}
	
	public void PurchaseSuccess()//購買成功
	{
		Debug.Log("DY____PurchaseSuccess!");
		GameMain.instance.DY_PurchaseSuccess();
	}
	
	public void PurchaseFailed()//購買失敗
	{
		Debug.Log("DY____PurchaseFailed!");
		GameMain.instance.DY_PurchaseFailed();
	}
	

}
