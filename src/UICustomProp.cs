using UnityEngine;

/// <summary>
/// One entry made by a UICustomPropRoot from its template.
/// </summary>
public class UICustomProp : MonoBehaviour
{
	public UICustomPropRoot thePropRoot;
}
