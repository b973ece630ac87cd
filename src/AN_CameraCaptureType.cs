/// <summary>
/// Capture mode for the camera: a thumbnail or a full-size photo.
/// </summary>
public enum AN_CameraCaptureType  {
	Thumbnail,
	FullSizePhoto
}
