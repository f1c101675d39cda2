/*
 * Request types start at one, so TYPE_WISH is two and zero is unnamed.
 */
using UnityEngine;

public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH
}
