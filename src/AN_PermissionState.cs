/// <summary>
/// Permission result: granted is 0 and denied is -1, not 1.
/// </summary>
public enum AN_PermissionState
{
    PERMISSION_GRANTED = 0,
    PERMISSION_DENIED  = -1
}
