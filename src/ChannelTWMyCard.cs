using UnityEngine;


#if UNITY_IPHONE && !UNITY_EDITOR
using MiniJSON;
#endif

public class ChannelTWMyCard : MonoBehaviour
{
	static bool isCheckObb = false;
	
	public static bool CheckDownloadObb(GeneralPopUpPanel inputPopUpPanel)
	{
		return true;
	}

	public static void DownloadObb()
	{
		Debug.LogError("DownloadObb called");
	}
		
	public static void Login()
	{
	}
	
	public static void ReportPlayerInfo(string inputRoleName, string inputRoleId, string inputServerId, string inputRoleLevel)
	{
    }
	
	public static void ExitGame()
	{
	}
	
	public static void PurchaseGoods(string ServerID, string UserName, int GoodsID, string OrderID, string Extra)
	{



	}

	static string GetMCIDByID(int goodsID)
	{


		
		string inputMCID = "tap_30diamondproduct";
		
		switch(goodsID)
		{
			
		case 10001:
			
			inputMCID = "tap_30diamondproduct";

			break;
			
		case 10002:

			inputMCID = "tap_150diamondproduct";

			break;
			
		case 10003:
			
			inputMCID = "tap_300diamondproduct";

			break;
			
		case 10004:

			inputMCID = "tap_990diamondproduct";
			
			break;
			
		case 10005:
			
			inputMCID = "tap_1490diamondproduct";
			
			break;
			
		case 10006:

			inputMCID = "tap_1990diamondproduct";
			
			break;
			
		case 10007:
			
			inputMCID = "tap_2990diamondproduct";
			
			break;
			
		case 20001:
			
			inputMCID = "tap_150card1product";
			
			break;
			
		case 20002:
			
			inputMCID = "tap_300card2product";
			
			break;
			
		case 20003:
			
			inputMCID = "tap_990card3product";
			
			break;
		}
		
		return inputMCID;
	}
	
	
	static string GetMCPriceByID(int goodsID)
	{
		
		string inputPrice= "30";
		
		switch(goodsID)
		{
			
		case 10001:
			
			inputPrice = "30";

			break;
			
		case 10002:
			
			inputPrice = "150";
			
			break;
			
		case 10003:
			
			inputPrice = "300";
			
			break;
			
		case 10004:
			
			inputPrice = "990";
			
			break;
			
		case 10005:
			
			inputPrice = "1490";
			
			break;
			
		case 10006:
			
			inputPrice = "1990";
			
			break;
			
		case 10007:
			
			inputPrice = "2990";
			
			break;
			
		case 20001:
			
			inputPrice = "150";
			
			break;
			
		case 20002:
			
			inputPrice = "300";
			
			break;
			
		case 20003:
			
			inputPrice = "990";
			
			break;
		}
		
		return inputPrice;
	}
	
	static string GetMCNameByID(int goodsID)
	{
		
		string inputName = "60鑽石";
		
		switch(goodsID)
		{
			
		case 10001:
			
			inputName = "60鑽石";
			
			break;
			
		case 10002:
			
			inputName = "300鑽石";
			
			break;
			
		case 10003:
			
			inputName = "600鑽石";
			
			break;
			
		case 10004:
			
			inputName = "1980鑽石";
			
			break;
			
		case 10005:
			
			inputName = "2980鑽石";
			
			break;
			
		case 10006:
			
			inputName = "3980鑽石";
			
			break;
			
		case 10007:
			
			inputName = "5980鑽石";
			
			break;
			
		case 20001:
			
			inputName = "月卡";
			
			break;
			
		case 20002:
			
			inputName = "豪華月卡";
			
			break;
			
		case 20003:
			
			inputName = "終身卡";
			
			break;
		}
		
		return inputName;
	}
}
