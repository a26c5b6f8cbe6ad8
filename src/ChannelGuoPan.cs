using UnityEngine;

public class ChannelGuoPan : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string itemName,  string description, float priceInYuan, string itemID, string orderID, string cpInfo)
	{
	}
#endif

#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif

#if UNITY_ANDROID
	public static void UploadPlayerInfo(string level, string playerID, string playerName, string serverID, string serverName)
	{
	}
#endif
	
}
