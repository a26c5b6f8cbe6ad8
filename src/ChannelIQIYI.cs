using UnityEngine;

public class ChannelIQIYI : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif

	public static void PurchaseGoods(int Amount, string UserID, int ServerID, string Extra)
	{

	}

#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif

	public static void SubmitUserData(int type, int serverID)
	{
	}

}
