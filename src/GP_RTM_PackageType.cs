/*
 * Names package kinds; RELIABLE is zero, the default, and UNRELIABLE one.
 */
using UnityEngine;

public enum GP_RTM_PackageType  {
	RELIABLE = 0,
	UNRELIABLE
}
