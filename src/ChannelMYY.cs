using UnityEngine;

public class ChannelMYY : MonoBehaviour 

{	

#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(string orderID, long goodsPrice, string goodsName)
	{

	}
	
}
