using UnityEngine;

public class ChannelGooglePlay : MonoBehaviour

{
	public static double currencyAmount;
	public static double virtualCurrencyAmount;

	static bool isCheckObb = false;
	
	public static string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
	
#if UNITY_ANDROID
	public static void Binding()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("Binding");
		}
	}
#endif
	
#if UNITY_ANDROID
	public static void PurchaseGoods(string goodID, string extraData)
	{

		Debug.LogError ("PurchaseGoods goodID = " + goodID + " extraData = " + extraData);
                goodID = TranslateGoodIDToGooglePlayGoodsName (goodID);
		Debug.LogError ("PurchaseGoods goodID = " + goodID + " extraData = " + extraData);
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("PurchaseGood", goodID, extraData);
		}
	}
#endif

        #if UNITY_ANDROID
        public static string TranslateGoodIDToGooglePlayGoodsName(string inputGoodID)
        {
            if(inputGoodID == "10001")
            {
                return "kr.minoza.mw.01";
            }

            if(inputGoodID == "10002")
            {
                return "kr.minoza.mw.05";
            }

            if (inputGoodID == "10003")
            {
                return "kr.minoza.mw.10";
            }

            if (inputGoodID == "10004")
            {
                return "kr.minoza.mw.33";
            }

            if (inputGoodID == "10005")
            {
                return "kr.minoza.mw.50";
            }

            if (inputGoodID == "10006")
            {
                return "kr.minoza.mw.53";
            }

            if (inputGoodID == "10007")
            {
                return "kr.minoza.mw.60";
            }

            if (inputGoodID == "20001")
            {
                return "kr.minoza.mw.05m";
            }

            if (inputGoodID == "20002")
            {
                return "kr.minoza.mw.10m";
            }

            if (inputGoodID == "20003")
            {
                return "kr.minoza.mw.33m";
            }

            if (inputGoodID == "20004")
            {
                return "kr.minoza.mw.33m";
            }

            return inputGoodID;
        }
        #endif


#if UNITY_ANDROID
	public static void ConsumeGoods(string goodID)
	{

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("ConsumeGood", goodID);
		}

        }
#endif

	public static void QueryPrice()
	{
	}

#if UNITY_ANDROID
	public static void QueryPurchase()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("QueryPurchase");
		}

	}

#endif
#if UNITY_ANDROID
	public static void ShowKeyBackAlert(string tips)
	{
		using (AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			jo.Call("ShowKeyBackAlert", tips);
		}

        }
#endif
#if UNITY_ANDROID
	public static bool CheckDownloadObb()
	{
        if(isCheckObb)
        {
            return true;
        }

        isCheckObb = true;

        if(!GooglePlayDownloader.RunningOnAndroid())
        {
            return true;
        }

        string expPath = GooglePlayDownloader.GetExpansionFilePath();

		Debug.LogError("ExpansionFilePath = " + expPath);

		if (expPath == null) 
		{
			return true;
		}
	 
		string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);

		Debug.LogError("MainOBBPath = " + mainPath);

		if (mainPath == null) 
		{
			Debug.LogError("mainPath = null");

			string tips = "";
			tips += "遊戲分包丟失，需要下載並重啟遊戲！";

			GameMain.instance.StartToAlert(tips ,DownloadObb);

			return false;
		}

		return true;

	}

	public static void DownloadObb()
	{
		GooglePlayDownloader.FetchOBB ();
	}
#endif

}
