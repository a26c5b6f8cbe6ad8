/*
 * Static calls, all empty except CheckAndroid5, which tests a cached SDK version and fills the
 * cache through QuerySDKVersion only while it is still 0.
 */
using UnityEngine;

public class ChannelTWAndroid

{

    /// <summary>
    /// 0 marks the version as not yet fetched, which is what makes CheckAndroid5 call
    /// QuerySDKVersion.
    /// </summary>
    static int SDKVersion = 0;
    static bool isStart = false;

    public static bool CheckAndroid5()
    {
        if (ChannelTWAndroid.SDKVersion == 0)
        {
            QuerySDKVersion();
        }

        // Only versions of 20 and above pass, so 19 returns false and 21 returns true. With the
        // empty query, SDKVersion stays 0 and the result is false.
        if (ChannelTWAndroid.SDKVersion > 19)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void QuerySDKVersion()
    {
    }


    public static void Login()
{
}

public static void Binding()
{
}

public static void FBShare(string name, string caption, string description, string url)
{
}

public static void RMBStore(string userID, string serverID)
{
}

public static void PurchaseGoods(int goodID, string extraData)
{
}

public static void ConsumeGoods(int goodID)
{
}

public static void QueryPrice()
{
}

public static void QueryPurchase()
{
}

public static void ShowKeyBackAlert(string tips)
{
}

public static void ExitGame()
{
}

public static void EventTracking(string eventName, string eventValue)
{
}

public static void TrackingUserID(string userID)
{
}

public static void StartTracking()
{
}

}
