/*
 * Holds static calls for login, logout, purchase and exit, all with empty bodies except Init,
 * whose flag makes every call after the first return at once.
 */
using UnityEngine;

public class ChannelHM : MonoBehaviour 

{	
	private static bool isInit = false;

	public static void Init()
	{
		if(isInit)
		{
			return;
		}

		isInit = true;
	}

	public static void Login()
	{

	}
	
	public static void Logout()
	{
  
	}
	
	public static void PurchaseGoods(string inputOrderNum,  string inputGoodsName, float inputGoodsPriceInYuan, string cpInfo)
	{
	}
	
	public static void ExitGame()
	{
	}
	
}
