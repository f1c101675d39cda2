/*
 * Names posting outcomes; zero is RESULT_OK, which is also the default value.
 */
using UnityEngine;

public enum InstagramPostResult {
	RESULT_OK = 0,
	NO_APPLICATION_INSTALLED = 1,
	USER_CANCELLED = 2,
	SYSTEM_VERSION_ERROR = 3,
	INTERNAL_EXCEPTION = 4
}
