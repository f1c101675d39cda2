/*
 * Names annotation styles with fixed numbers; zero, the default value, means none.
 */
using UnityEngine;

public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2	
}
