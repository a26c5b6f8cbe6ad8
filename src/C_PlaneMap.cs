using System.Collections.Generic;

/// <summary>
/// One part of a plane's map, with its land cells.
/// </summary>
public class C_PlaneMap
{
	public List<C_Land> landList = new List<C_Land>();
}
