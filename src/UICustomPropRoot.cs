using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes a list of entries from a hidden template, laid out one step apart.
/// </summary>
public class UICustomPropRoot : MonoBehaviour
{
	public UICustomProp theTemplate;
	public Vector3 step = new Vector3(0f, -100f, 0f);
	public List<UICustomProp> customPropList = new List<UICustomProp>();

	/// <summary>
	/// Leaves exactly num entries: existing ones are reused, extras destroyed, missing ones cloned.
	/// </summary>
	public virtual void CreateProp(int num)
	{
		theTemplate.gameObject.SetActive(false);
		while (customPropList.Count > num)
		{
			int lastIndex = customPropList.Count - 1;
			Destroy(customPropList[lastIndex].gameObject);
			customPropList.RemoveAt(lastIndex);
		}
		while (customPropList.Count < num)
		{
			customPropList.Add(NGUITools.AddChild(gameObject, theTemplate.gameObject).GetComponent<UICustomProp>());
		}
		for (int i = 0; i < num; i++)
		{
			customPropList[i].thePropRoot = this;
			customPropList[i].transform.localPosition = step * i;
			customPropList[i].gameObject.SetActive(true);
		}
	}
}
