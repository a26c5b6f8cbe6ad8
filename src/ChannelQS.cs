using UnityEngine;

public class ChannelQS : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(string OrderID, string Amount)
	{

	}

#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif
}
