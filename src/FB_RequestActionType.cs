/// <summary>
/// Request action kinds: Send, AskFor, Turn, plus Undefined as a fallback.
/// </summary>
public enum FB_RequestActionType
{
	Send,
	AskFor,
	Turn,
	Undefined
}
