/// <summary>
/// Pairs PVE info with plane maps; both are created with the object, so they start non-null.
/// </summary>
public class C_EnterPlanesPVE
{
	public C_PlanesPVEInfo pveInfo = new C_PlanesPVEInfo();
	public C_PlaneMaps planeMaps = new C_PlaneMaps();
}
