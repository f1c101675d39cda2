using UnityEngine;

/// <summary>
/// A short message to the player (logged).
/// </summary>
public static class AndroidToast
{
	public static void ShowToastNotification(string text)
	{
		Debug.Log(text);
	}
}
