/*
 * Static calls with empty bodies; IsLogined always returns false, and Init, Login and both
 * purchase paths have no effect.
 */
using UnityEngine;

public class ChannelXY

{
	public static void Init()
	{

	}

	public static void Login()
	{
	}
	
	public static bool IsLogined()
	{
		return false;
	}

	public static void ShowToolTips()
	{
	}
	
	public static void HideToolTips()
	{
	}
	
	public static void PurchaseGoods(float amount, string productName, string extra, int serverID)
	{

	}

	public static void PurchaseGoods_UsingAB(int goodsID, string goodsName, float price, string orderID, string cpprivateinfo)
	{
	}

	public static void ShowKeyBackAlert(string tips)
	{
	}

	public static void ExitGame()
	{
	}

}
