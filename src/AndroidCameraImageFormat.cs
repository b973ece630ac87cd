/// <summary>
/// Image format used when saving camera output: JPG or PNG.
/// </summary>
public enum AndroidCameraImageFormat
{
	JPG,
	PNG
}
