using UnityEngine;

public class ChannelLIEB : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void Logout()
	{
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string userId, float goodsPrice, int serverID, string goodsName, string cpProInfo)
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

#if UNITY_ANDROID
	public static void SubmitUserData(int dataType , int money, string roleID, string roleLV, string roleName, string serverID, string serverName)
	{
		Debug.Log("SubmitUserData,dataType = " + dataType);
	}
#endif

}
