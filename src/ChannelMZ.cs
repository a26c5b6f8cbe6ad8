using UnityEngine;

public class ChannelMZ : MonoBehaviour 


{
	public static string mUID = string.Empty;

	public static string GAME_ID = "YOUR_GAME_ID";
	public static string GAME_KEY = "YOUR_GAME_KEY";

	public static bool  waitingExit = false;

	public static void Init()
	{
	}

	public static void Login()
	{

	}



#if UNITY_ANDROID
    public static void PurchaseGoods(string inputOrderID, string inputProductID, string inputTitle, string inputTotalPrice, long inputTimeStamp, string inputCpInfo)
    {
        Debug.LogError("PurchaseGoods inputOrderID " + inputOrderID + " inputProductID = " + inputProductID + " inputTitle = " + inputTitle + " inputTotalPrice = " + inputTotalPrice + " inputTimeSteamp = " + inputTimeStamp + " inputCPInfo = " + inputCpInfo);
    }
#endif



#if UNITY_ANDROID
        public static void  RegisterPurchasePara(string inputOrderID, string inputProductID, string inputTitle, string inputTotalPrice, long inputTimeStamp, string inputCpInfo)
        {
        }
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string inputSign)
	{
		Debug.LogError ("PurchaseGoods inputSign " + inputSign);
	}
#endif


#if UNITY_ANDROID
	public static void ExitGame()
	{
		waitingExit = true;
	}
#endif

}
