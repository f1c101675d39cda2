using UnityEngine;

/// <summary>
/// Member names are lowercase, so ToString gives "large" and so on as written.
/// </summary>
public enum FacebookProfileImageSize {
	large,// 200 x 200 - limit
	normal,// 100 x 100
	small,// 50 x 50
	square,//50 x 50 - limit
}
