using UnityEngine;

/// <summary>
/// A chat speech bubble: its text in a box as high as the bubble.
/// </summary>
public class BaseTalkBox : MonoBehaviour
{
	public Transform Pivot;
	public UISprite TalkBox;
	public UILabel LabelText;

	public void SetText(string text)
	{
		LabelText.text = text;
	}

	public virtual float GetHeight()
	{
		return TalkBox.height;
	}
}
