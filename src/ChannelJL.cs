using UnityEngine;

public class ChannelJL : MonoBehaviour 

{	
	public static string apiKey = "YOUR_API_KEY";

    public static string playerID;
    public static string orderID;

#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif
	
	public static void PurchaseGoods(string outOrderNum, string summitTime)
	{

	}
	
}
