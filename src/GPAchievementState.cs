/*
 * Names achievement states; zero, the default value, is UNLOCKED, not HIDDEN.
 */
using UnityEngine;

public enum GPAchievementState {
		STATE_UNLOCKED = 0,
		STATE_REVEALED = 1,
		STATE_HIDDEN = 2,
}
