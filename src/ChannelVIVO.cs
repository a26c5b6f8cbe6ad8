/*
 * Static calls with empty bodies, plus public static product fields (name, description, price,
 * extra) that other code can set.
 */
using UnityEngine;

public class ChannelVIVO

{
	public static string ProductName;
	public static string ProductDes;
	public static int ProductPrice;
	public static string Extra;

	static bool isInit = false;

	/// <summary>
	/// Init runs Login only once. isInit is set before the call, so repeated Init calls return
	/// early.
	/// </summary>
	public static void Init()
	{
		if(isInit)
		{
			return;
		}

		isInit = true;
		Login();
	}

	public static void Login()
	{
	}
	
	public static void ShowToolTips()
	{
	}
	
	public static void HideToolTips()
	{
	}
	
	public static void PurchaseGoods(string orderNumber, string accessKey)
	{

	}
	
	public static void ReportRoleInfo(string inputRoleID, string inputRoleLevel, 
	                                  string inputServerID, string inputRoleName, 
	                                  string inputServerName)
	{

	}


	
}
