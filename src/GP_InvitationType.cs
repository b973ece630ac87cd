/// <summary>
/// Values are implicit: REAL_TIME is 0 and the default, TURN_BASED is 1.
/// </summary>
public enum GP_InvitationType {
		/**
     * For real-time games. Use this when inviting someone to a real-time multiplayer game.
     */
	INVITATION_TYPE_REAL_TIME,

    /**
     * For turn-based games. Use this when inviting someone to a turn-based multiplayer game.
     */
    INVITATION_TYPE_TURN_BASED
}
