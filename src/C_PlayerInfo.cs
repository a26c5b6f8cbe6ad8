using System.Collections.Generic;

public class C_PlayerInfo
{
	public PlayerBattleInfo playerBattleInfo = new PlayerBattleInfo();

	public int equipmentStarMarkLevel;
	public int equipmentResonanceLevel;
	public int equipmentShineLevel;

	public int retinueStarMarkLevel;
	public int retinueResonanceLevel;
	public int retinueShineLevel;

	public List<C_Item> items = new List<C_Item>();
	public List<int> unlockedFunctionIds = new List<int>();

	/// <summary>
	/// The owned amount of an item: the sum over every stack with that id, 0 if there is none.
	/// </summary>
	public double GetItemNum(int itemID)
	{
		double num = 0;
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].ItemID == itemID)
			{
				num += items[i].Num;
			}
		}
		return num;
	}
}
