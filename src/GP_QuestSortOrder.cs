/// <summary>
/// Values are implicit: RECENTLY_UPDATED_FIRST is 0 and the default, ENDING_SOON_FIRST is 1.
/// </summary>
public enum GP_QuestSortOrder {
		/**
     * Quests are sorted by how recently they were updated.
     */
	SORT_ORDER_RECENTLY_UPDATED_FIRST,

    /**
     * Quests are sorted by how much time is left for them to be completed.
     */
	SORT_ORDER_ENDING_SOON_FIRST
}
