/// <summary>
/// Whether a permission was granted or declined by the user.
/// </summary>
public enum FB_PermissionStatus
{
	Granted,
	Declined
}
