/*
 * Names app request actions and request states with implicit numbers from zero.
 */
using UnityEngine;


public enum FBAppRequestActionType {
	Send,
	AskFor,
	Turn,
	Undefined
}

public enum FBAppRequestState{
	Pending,
	Deleted
}
