using UnityEngine;

public class ChannelQuick : MonoBehaviour
{
	#if UNITY_ANDROID
	public static void Login()
	{
	}
#endif

#if UNITY_ANDROID
	public static void Logout()
	{
		Debug.LogError ("ChannelQuick Logout");
	}
#endif

#if UNITY_ANDROID
	public static void UploadRoleInfo(string inputServerID, string inputServerName, 
	                                  string inputRoleName, string inputRoleID, 
	                                  string inputRoleLevel, string inputVIPLevel, 
	                                  string inputRecentGameBalance, string inputGuildName,
	                                  bool createChar)
	{
	}
#endif
	
#if UNITY_ANDROID
	public static void PurchaseGoods(string inputServerID, string inputServerName, 
	                                 string inputRoleName, string inputRoleID, 
	                                 string inputRoleLevel, string inputVIPLevel, 
	                                 string inputRecentGameBalance, string inputGuildName,
                                     string inputCPOrderID, int count, int inputRMBInYuan,
                                     string inputGoodsID, string inputCPInfo,string goodsName)
    {
    }
#endif
    
#if UNITY_ANDROID
	public static void ExitGame()
	{
	}
#endif
	
}
