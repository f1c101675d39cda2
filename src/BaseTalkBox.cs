using System;
using UnityEngine;

/// <summary>
/// A chat speech bubble.
/// </summary>
public class BaseTalkBox : MonoBehaviour
{
	public Transform Pivot;
	public UISprite TalkBox;

	public void SetText(string text) { throw new NotImplementedException(); }
	public virtual float GetHeight() { throw new NotImplementedException(); }
}
