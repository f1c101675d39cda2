using UnityEngine;

/// <summary>
/// A text that holds its text and colour.
/// </summary>
public class DynamicText : MonoBehaviour
{
	[SerializeField] string textValue = "";
	public Color color = Color.white;

	public string text { get { return textValue; } }
	public void SetText(string text) { textValue = text; }
}
