/// <summary>
/// Plus button annotation style: none, bubble, or inline, numbered 0 to 2.
/// </summary>
public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2
}
