/*
 * Logs login, purchase success and purchase failure and forwards each to a DTHA_ handler on
 * GameMain.instance; there is no logout or cancel callback.
 */
using UnityEngine;

public class DTHAReceiver : MonoBehaviour//Unity 的Gameobject消息管理器
{
	public DTHAReceiver() {
	}
	
	public void LoginEvent(string msg)
	{		
		Debug.Log("DTHA____LoginEvent!");
		Debug.Log(msg);
		GameMain.instance.DTHA_LoginEvent( msg);
	}

	public void PurchaseSuccess()//購買成功
	{
		Debug.Log("DTHA____PurchaseSuccess!");
		GameMain.instance.DTHA_PurchaseSuccess();
	}
	
	public void PurchaseFailed()//購買失敗
	{
		Debug.Log("DTHA____PurchaseFailed!");
		GameMain.instance.DTHA_PurchaseFailed();
	}
	

}
