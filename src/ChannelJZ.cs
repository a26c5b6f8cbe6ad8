using UnityEngine;

public class ChannelJZ : MonoBehaviour 

{	
	public static string uID;
	public static string orderID;

	public static string serverID;
	public static string userName;
	public static string gameUID;
	public static string goodsID;
	public static int goodsPrice;

#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif
	
	public static void PurchaseGoods(string sign)
	{
	}
	
}
