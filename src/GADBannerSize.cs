/*
 * Banner sizes number one to five; the default value, zero, has no name.
 */
using UnityEngine;

public enum GADBannerSize 
{
	BANNER = 1,
	SMART_BANNER,
	FULL_BANNER,
	LEADERBOARD,
	MEDIUM_RECTANGLE
}
