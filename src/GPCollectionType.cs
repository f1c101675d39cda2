/*
 * Names collection scopes: GLOBAL is zero and the default, FRIENDS is one.
 */
using UnityEngine;

public enum GPCollectionType {	
	GLOBAL = 0,
	FRIENDS = 1
	
}
