/*
 * Names activity result codes; OK is -1, so the default value, zero, is CANCELED.
 */
using UnityEngine;


public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
}
