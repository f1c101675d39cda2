/*
 * Names achievement kinds; zero, the default value, is the standard type.
 */
using UnityEngine;

public enum GPAchievementType {
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1,
}
