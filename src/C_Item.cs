/// <summary>
/// An item id with its amount; C_PlayerInfo.GetItemNum sums Num over stacks sharing an id.
/// </summary>
public class C_Item
{
	public int ItemID;
	public double Num;
}
