/// <summary>
/// Social network provider codes numbered 1 to 4, so 0 is unused.
/// </summary>
public enum AN_SoomlaSocialProvider
{	
	FACEBOOK = 1,
	TWITTER = 2,
	GOOGLE = 3,
	INSTAGRAM = 4
}
