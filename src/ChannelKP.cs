using UnityEngine;

public class ChannelKP

{
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void ShowToolTips()
	{
	}
#endif
	
	
#if UNITY_ANDROID
	public static void HideToolTips()
	{
	}
#endif
	
#if UNITY_ANDROID
	public static void PurchaseGoods(string orderID, int userID, int cpGoodsID, double price, string extra)
	{
	}
#endif

}
