using UnityEngine;

/// <summary>
/// One item slot: the item's icon and how many of it.
/// </summary>
public class GeneralItem : MonoBehaviour
{
	public UISprite iconSprite;
	public UILabel countLabel;

	public void ApplyInfo(C_Item inputItem)
	{
		gameObject.SetActive(true);
		iconSprite.spriteName = ItemConfigManager.GetItemConfig(inputItem.ItemID).icon;
		countLabel.text = HelperTools.TranslateDoubleToGString(inputItem.Num);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
