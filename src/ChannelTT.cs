using UnityEngine;

public class ChannelTT : MonoBehaviour

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif
	
	public static void PurchaseGoods(string ServerID, string OrderID, string GoodsName, float Amount, string Extra)
	{
	}

#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif
}
