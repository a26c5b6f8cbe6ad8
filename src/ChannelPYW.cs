using UnityEngine;

public class ChannelPYW : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(float RMBinYuan, long gameCurrency, string orderID, string productID, string cpInfo)
	{
	}
#endif
	
#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif
	
}
