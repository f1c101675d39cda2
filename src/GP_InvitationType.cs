/*
 * Names invitation kinds: real-time is zero and the default, turn-based is one.
 */
using UnityEngine;

public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME = 0,
	INVITATION_TYPE_TURN_BASED = 1,
}
