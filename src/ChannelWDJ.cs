using UnityEngine;

public class ChannelWDJ : MonoBehaviour

{	
#if UNITY_ANDROID
	public static void Login()
	{ 
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string inputOrderID, string inputProductID, string goodsName, long inputPriceInFen, string cpUserInfo)
	{
	}

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}
#endif
}
