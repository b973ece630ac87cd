/// <summary>
/// RESULT_OK is -1 and RESULT_CANCELED is 0, matching Android's Activity constants.
/// </summary>
public enum AdroidActivityResultCodes
{
    /**
     * Use Activity.RESULT_OK
     */ 
    RESULT_OK = -1,

    /**
     * Use Activity.RESULT_CANCELED
     */
    RESULT_CANCELED = 0,  

    /**
     * Use Activity.RESULT_FIRST_USER
     */
    RESULT_FIRST_USER = 1
}
