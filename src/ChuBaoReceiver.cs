/*
 * Each public method logs its event and forwards it to a handler on GameMain.instance, which must
 * already exist when any event arrives.
 */
using UnityEngine;

public class ChuBaoReceiver : MonoBehaviour
{
	public ChuBaoReceiver()
	{
	}
	
	public void LoginEvent(string msg)
	{
		Debug.Log("CB____LoginEvent!");
		Debug.Log(msg);
		GameMain.instance.CB_LoginEvent(msg);
	}
	
	public void LogoutEvent(string msg)
	{
		Debug.Log("CB___LogoutEvent msg = " + msg);
		GameMain.instance.CB_Logout();
	}
	
	public void PurchaseCancel()//購買取消
	{
		Debug.Log("CB____PurchaseCancel!");
		// A cancel is reported through the same handler as PurchaseFailed, so the game sees no
		// difference between the two.
		GameMain.instance.CB_PurchaseFailed();
	}
	
	public void PurchaseSuccess()//購買成功
	{
		Debug.Log("CB____PurchaseSuccess!");
		GameMain.instance.CB_PurchaseSuccess();
	}
	
	public void PurchaseFailed()//購買失敗
	{
		Debug.Log("CB____PurchaseFailed!");
		GameMain.instance.CB_PurchaseFailed();
	}


}
