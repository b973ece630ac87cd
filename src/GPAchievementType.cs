/// <summary>
/// Values are implicit: TYPE_STANDARD is 0, so an unset field reads as a standard achievement.
/// </summary>
public enum GPAchievementType {
	/**
	 * Achievements of type {@link AS_ACHIEVEMENT_TYPE_STANDARD} are binary.
     * They can either be locked or unlocked.
     */
	TYPE_STANDARD,

    /**
     * An {@link AS_ACHIEVEMENT_TYPE_INCREMENTAL} achievement enables you to
     * track the player's progression towards that achievement so that it can
     * be unlocked.
     *
     * @see AS_Achievement#stepsToUnlock
     */
    TYPE_INCREMENTAL
}
