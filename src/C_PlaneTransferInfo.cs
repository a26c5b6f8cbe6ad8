/// <summary>
/// Has no fields or methods, so it carries no data itself.
/// </summary>
public class C_PlaneTransferInfo
{
}
