using UnityEngine;

public class ChannelYYH

{	
#if UNITY_ANDROID
	public static void Login()
	{

	}

	public static bool IsLogined()
	{
		return false;
	}
#endif

#if UNITY_ANDROID
	public static void PurchaseGoods(string OrderID, float Amount, int GoodsID, string GoodsName, string Extra)
	{

	}
#endif


	static int TranslateGoodsIdToYYHs(int goodsID)
	{
		int abID = 11;
		
		switch (goodsID) 
		{
		
		case 10001:
		
			abID = 7;
			
			break;
		
		
		case 10002:
			
			abID = 6;
			
			break;
			
		case 10003:
			
			abID = 5;
			
			break;
			
		case 10004:
			
			abID = 4;
			
			break;
		
		case 10005:
			
			abID = 3;
			
			break;
		
		case 10006:
			
			abID = 2;
			
			break;
		
		case 10007:
			
			abID = 1;
			
			break;
			
		case 20001:
			
			abID = 10;
			
			break;
			
		case 20002:
			
			abID = 9;
			
			break;
			
		case 20003:
			
			abID = 8;
			
			break;
		
		
		}
		
		return abID;
	}
	
}
