/// <summary>
/// Log levels increasing in severity, from VERBOSE (0) to ERROR (3).
/// </summary>
public enum GPLogLevel
{
		VERBOSE, 
		INFO, 
		WARNING,
		ERROR,
}
