using UnityEngine;

public class ChannelPJ : MonoBehaviour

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
	public static void PurchaseGoods(string goodsName, string orderID, float amount, string extra)
	{
	}
	#endif

	#if UNITY_ANDROID
	public static void SubmitUserData(string userName, int userLV, string serverName, int money)
	{
	}
	#endif

	#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
	#endif








}
