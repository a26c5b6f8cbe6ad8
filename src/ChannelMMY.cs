using UnityEngine;

public class ChannelMMY : MonoBehaviour 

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
	public static void PurchaseGoods(int serverID, string userName, int level, string goodsName, float goodsPrice, string goodsDesc)
	{
	}

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}
#endif

}
