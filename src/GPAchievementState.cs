/// <summary>
/// STATE_UNLOCKED is 0, so an unset field reads as unlocked.
/// </summary>
public enum GPAchievementState
{
	/**
     * The unlocked state of the achievement.
     */
	STATE_UNLOCKED,

    /**
     * The revealed state of the achievement.
     */
    STATE_REVEALED,

    /**
     * The hidden state of the achievement.
     */
    STATE_HIDDEN
}
