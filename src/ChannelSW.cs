using UnityEngine;

public class ChannelSW : MonoBehaviour 

{	
#if UNITY_ANDROID

	public static void Login()
	{
	}

#endif

#if UNITY_ANDROID
	public static void OnCPServerLoginConfirmed(string guid, string accessToken, string refreshToken)
	{


	}
#endif


#if UNITY_ANDROID
	public static void PurchaseGoods(int inputGameCoin, double inputRMB, string inputGoodsName, string inputCPInfo)
	{
	}

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}
#endif

}
