using UnityEngine;

public class ChannelXW : MonoBehaviour

{	
#if UNITY_ANDROID
	public static void Login()
	{

	}
#endif
	
	public static void PurchaseGoods(string goodsID, string orderID)
	{
	}

	static string ChangeGoodsID(string goodsID)
	{
		string goodsName = "004";

		Debug.LogError("XWGoodsID = " + goodsID);

		switch (goodsID) 
		{
		
		case "10001":
			
			goodsName = "004";
			
			break;
		
		case "10002":
			
			goodsName = "005";
			
			break;
			
		case "10003":
			
			goodsName = "006";
			
			break;
		
		case "10004":
			
			goodsName = "007";
			
			break;
			
		case "10005":
			
			goodsName = "008";
			
			break;
		
		case "10006":
			
			goodsName = "009";
			
			break;
		
		case "10007":
			
			goodsName = "010";
			
			break;
			
		case "20001":
			
			goodsName = "001";
			
			break;
			
		case "20002":
			
			goodsName = "002";
			
			break;
			
		case "20003":
			
			goodsName = "003";
			
			break;
			
		default:
			
			goodsName = "004";
			
			break;
		}

		Debug.LogError("XWGoods = " + goodsName);
		
		return goodsName;
	}
	
	
}
