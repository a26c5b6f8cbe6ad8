using UnityEngine;

public class ChannelNubia : MonoBehaviour 

{
	public static string amountInYuanF2;

	public static string cpOrderID;
	public static string timeStamp;
	public static string number;
	public static string productDes;
	public static string productName;
	public static string productID;

	
	public static string uID = "9000";
	
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(string sign)
	{

	}
}
