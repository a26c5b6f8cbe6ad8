using UnityEngine;

public class ChannelOPPO : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string inputOrderID, int goodsPriceInFen, string inputProductDescription, string inputProductName, string inputCPInfo)
	{
	}

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}
#endif
	
#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif

	public static void ReportUserGameInfoData(string inputServerID, string inputPlayerName, string inputPlayerLevel)
	{

	}
	
}
