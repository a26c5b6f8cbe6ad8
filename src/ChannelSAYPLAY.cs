using UnityEngine;

public class ChannelSAYPLAY : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(double Amount, string UserID, string ServerID, string GoodsName, string GoodsDesc, string Extra)
	{

	}

	
}
