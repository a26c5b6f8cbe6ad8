/*
 * Static calls with empty bodies, except TranslateGoodsIdToABs, which maps the game's goods IDs to
 * small integer IDs.
 */
using UnityEngine;

public class ChannelUC

{
	public static void Login()
	{
	}

	public static void Logout()
	{
	}
	
	public static void PurchaseGoods(string orderID, float amount, int userID, string userName, string extra)
	{
	}
	
	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}

	/// <summary>
	/// Maps 10001–10007 in order to 5–11 and 20001–20003 to 2–4; any other ID falls back to 1. For
	/// example, 10004 gives 8 and 20003 gives 4.
	/// </summary>
	public static int TranslateGoodsIdToABs(int goodsID)
	{
	
		// Writes the incoming ID to the log at error level before the lookup.
		Debug.LogError (goodsID);
		
		int abID = 1;
		
		switch (goodsID) 
		{

        case 10001:
            
            abID = 5;

			break;


		case 10002:
			
			abID = 6;
			
			break;
			
		case 10003:
			
			abID = 7;
			
			break;
			
		case 10004:
			
			abID = 8;
			
			break;

		case 10005:

			abID = 9;

			break;

		case 10006:
			
			abID = 10;
			
			break;

		case 10007:
			
			abID = 11;
			
			break;

        case 20001:
            
            abID = 2;
            
            break;

        case 20002:
            
            abID = 3;
            
            break;

        case 20003:
            
            abID = 4;
            
            break;  


	    }

		return abID;
	}
	
	public static void BackKeyDown()
	{
	}

	public static void SetPlayerInfo(string playerID, string playerName,string playerLv, int serverID, string serverName)
	{
	}



}
