/// <summary>
/// Gender values, numbered from 1, so 0 matches neither member.
/// </summary>
public enum FB_Gender 
{
	Male = 1,
	Female = 2
}
