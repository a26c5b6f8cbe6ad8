/*
 * A single static purchase call whose empty body has no effect.
 */
using UnityEngine;

public class ChannelSFT

{
	public static void PurchaseGoods(string orderID, string amount, string productName, string extra)
	{
	}
}
