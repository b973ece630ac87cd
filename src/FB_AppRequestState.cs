/// <summary>
/// The two states an app request can be in: Pending or Deleted.
/// </summary>
public enum FB_AppRequestState 
{
	Pending,
	Deleted
}
