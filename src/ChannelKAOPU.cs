using UnityEngine;

public class ChannelKAOPU : MonoBehaviour 

{	

#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(string ServerID, string UserName, double Amount, string OrderID)
	{

	}

#if UNITY_ANDROID
	public static void SubmitUserData(string serverName, string userName, string userID, int userLV)
	{

	}
#endif
}
