using UnityEngine;

public class ChannelYSHY : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{


	}
#endif

	public static void PurchaseGoods(int Amount, int GoodsID, string GoodsName, string Extra)
	{

	}

#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif

#if UNITY_ANDROID
	public static void SubmitUserData(string type, string userID, string userName, string userLevel, string serverID, string serverName, string money, string vip, string GuildName)
	{

	}
#endif
}
