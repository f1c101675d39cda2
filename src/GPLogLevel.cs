/*
 * Log levels number from VERBOSE at zero up to ERROR at three.
 */
using UnityEngine;

public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}
