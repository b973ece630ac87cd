/// <summary>
/// HTTP verbs available for requests: GET, POST, or DELETE.
/// </summary>
public enum FB_HttpMethod 
{
	GET,
	POST,
	DELETE
}
