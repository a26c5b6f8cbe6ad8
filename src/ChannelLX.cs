/*
 * Static login, purchase and exit calls with empty bodies, plus a private table that maps the
 * game's goods IDs to this channel's numeric IDs.
 */
using UnityEngine;

public class ChannelLX : MonoBehaviour 
{
	public static void Login()
	{
		
	}
	
	public static void PurchaseGoods(string orderID, int inputGoodsID, int priceInFen, string extra)
	{

	}

	public static void Exit()
	{

	}

	/// <summary>
	/// Logs the input at error level, then looks it up; any unlisted ID keeps the default 82930.
	/// For example, 10003 gives 78082 and 20002 gives 78078.
	/// </summary>
	private static int TranslateGoodsIDToLenovoID(int goodsID)
	{
		Debug.LogError (goodsID);
		
		int lenovoID = 82930;
		
		switch(goodsID)
		{
			
		case 10001:

				lenovoID = 78080;

			break;

		case 10002:
			
				lenovoID = 78081;

			break;
			
		case 10003:

				lenovoID = 78082;

			break;
			
		case 10004:

				lenovoID = 78083;

			break;
		
		case 10005:

				lenovoID = 78084;

			break;
			
		case 10006:
			
				lenovoID = 78085;
				
			break;
			
		case 10007:

				lenovoID = 78086;
				
				break;
		
		case 20001:
			
				lenovoID = 78974;
				
				break;
			
		case 20002:
			
				lenovoID = 78078;
				
				break;
			
		case 20003:
			
				lenovoID = 78079;
				
				break;
		}
		
		return lenovoID;
	}
}
