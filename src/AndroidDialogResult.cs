/// <summary>
/// Six possible outcomes of a dialog, from a YES answer to a plain close.
/// </summary>
public enum AndroidDialogResult  {
	YES, 
	NO, 
	RATED, 
	REMIND, 
	DECLINED, 
	CLOSED
}
