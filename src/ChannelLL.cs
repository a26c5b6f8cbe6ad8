using UnityEngine;

public class ChannelLL : MonoBehaviour 

{	
	

#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

	public static void PurchaseGoods(string GoodsName, string ServerID, float Amount, string UserID, string UserName, string Extra)
	{

	}

	public static void SubmitUserData(string serverID,string serverName,string userID, string userName, string userLevel, bool isNewCharacter)
	{

	}

#if UNITY_ANDROID
	public static void ShowFloatingBtnAndNotifyMsg () 
	{

	}
#endif


#if UNITY_ANDROID
	public static void ExitGame()
	{

	}

#endif
}
