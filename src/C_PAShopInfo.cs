/*
 * Plain data for one shop entry: id, exchange counters, a required grade and two item lists that
 * start empty.
 */
using System.Collections.Generic;

public class C_PAShopInfo
{
	public int id;
	/// <summary>
	/// -1 for unlimited exchanges.
	/// </summary>
	public int totalTimes;
	public int exchangeTimes;
	public int gradeNeeded;
	public List<C_Item> targetItems = new List<C_Item>();
	public List<C_Item> sourceItems = new List<C_Item>();
}
