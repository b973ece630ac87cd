 
/// <summary>
/// Named profile picture sizes: large, normal, small, or square.
/// </summary>
public enum FB_ProfileImageSize  {
	large,
	normal,
	small,
	square
}
