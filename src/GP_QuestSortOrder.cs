/*
 * Names two quest sort orders; recently-updated-first is zero, the default value.
 */
using UnityEngine;

public enum GP_QuestSortOrder {
	
	SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
	SORT_ORDER_ENDING_SOON_FIRST = 1
	
}
