/*
 * Names four button sizes numbered zero to three; small is the default.
 */
using UnityEngine;

public enum AN_PlusBtnSize {
	SIZE_SMALL = 0,
	SIZE_MEDIUM = 1,
	SIZE_TALL = 2,	
	SIZE_STANDARD = 3	
}
