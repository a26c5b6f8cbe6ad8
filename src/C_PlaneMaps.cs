/*
 * Holds a plane's map parts in a list that starts empty.
 */
using System.Collections.Generic;

public class C_PlaneMaps
{
	public List<C_PlaneMap> planeMapList = new List<C_PlaneMap>();
}
