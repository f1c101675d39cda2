using UnityEngine;

public enum GoogleGender {
	/// <summary>
	/// Unknown comes first, so an unset value reads as Unknown.
	/// </summary>
	Unknown,
		
	/// <summary>
	/// value 1
	/// </summary>
	Male,
	
	/// <summary>
	/// value 2
	/// </summary>
	Female
	
}
