using UnityEngine;

public class ChannelPAPA : MonoBehaviour 

{	
#if UNITY_ANDROID
	public static void Init()
	{
	}

	public static void Login()
	{
	}
#endif

	
#if UNITY_ANDROID
	public static void PurchaseGoods(string goodsID, string goodsName, string Money, string Order, string Extra)
	{
	}
#endif	
#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif


	public static void SubmitUserData(int type, string userName, int serverID)
	{

	}
}
