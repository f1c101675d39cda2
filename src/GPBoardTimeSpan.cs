/*
 * Members are listed high to low, but zero, TODAY, is the default value.
 */
using UnityEngine;

public enum GPBoardTimeSpan {	
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
