using UnityEngine;

public class ChannelXM : MonoBehaviour

{
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif
	
	public static void PurchaseGoods(string orderID           ,
string goodsName,
string productCode, 
string cpUserInfo    ,
string userBalance   ,
string vipLevel      ,
string guildID       ,
string userLv     ,
string userName  ,
string serverName)
    {

    }

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}
	
}
