/*
 * Names message delivery modes; Reliable is zero, the default, and Unreliable one.
 */
using UnityEngine;

public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable,
}
