using UnityEngine;

public class ChannelITOOLS : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif
	
	public static void PurchaseGoods(string GoodsName,  float Amount, string OrderID)
	{
	}
	
#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif
}
