using System.Collections.Generic;

/// <summary>
/// Keeps the list of the pop-ups open in the main scene.
/// </summary>
public class PopUpManager
{
	public enum PopUpType
	{
		BuyCommodityPopUp,
	}

	public List<PopUpType> openPopUpList = new List<PopUpType>();

	public void RegisterPopUpPanel(PopUpType popUpType)
	{
		openPopUpList.Add(popUpType);
	}

	public void DeregisterPopUpPanel(PopUpType popUpType)
	{
		openPopUpList.Remove(popUpType);
	}
}
