/// <summary>
/// The first three values match Android's Activity constants: OK is -1, CANCELED is 0, FIRST_USER
/// is 1. The games-specific codes start at 10001 and run without gaps to 10008. Keep new values
/// away from the range these use. An unlisted int cast to this type gives a value that matches no
/// member, and no error is raised.
/// </summary>
public enum GP_GamesActivityResultCodes  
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
    RESULT_FIRST_USER = 1,  
    
    /* Result codes that apply to the in-game UI flow */
    
    /** If a game receives this when launching an in-game UI, it should
     * generally try to reconnect to the service and, if successful, re-launch
     * the same UI (Achievements or Leaderboard) again. */
    RESULT_RECONNECT_REQUIRED = 10001,
    
    /** If you receive this as the result of a sign-in operation, it means that
     * the user was either unable to sign-in or decided to cancel the
     * sign-in process. Unless the sign-in flow is initiated by the user
     * (ie. via a Sign-In button), you should downgrade your UI to 'signed-out'
     * and refrain from attempting to sign-in again. Repeated attempts to
     * sign-in that have a high probability of being interpreted as 'abusive'.
     */
    RESULT_SIGN_IN_FAILED = 10002,
    
    /** This means that the game's license check failed (ie. the user is not
     * licensed to play the game). */
    RESULT_LICENSE_FAILED = 10003,
    
    /** This means that the game's app is misconfigured and that the app ID is
     * incorrect or the bundle ID does not match. */
    RESULT_APP_MISCONFIGURED = 10004,
    
    /** Participant left the current room due to roomStatusUpdate. */
    RESULT_LEFT_ROOM = 10005,
    
    /** Networking error occurred while sending an invitation
     */
    RESULT_NETWORK_FAILURE = 10006,
    
    /** Unable to send an invitation, probably because of an invalid recipient.
     */
    RESULT_SEND_REQUEST_FAILED = 10007,
    
    /** Attempt to create room with an invalid set of invitees.
     */
    RESULT_INVALID_ROOM = 10008,
}
