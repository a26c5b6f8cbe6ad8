using UnityEngine;

public class ChannelPAW : MonoBehaviour 

{	

#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void Logout()
	{
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(long amount, string goodsName, string orderID)
	{
	}
#endif
	
}
