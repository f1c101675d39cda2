// Stand-in for the DynamicText text-rendering plug-in: a text component that holds its text and
// colour; nothing is drawn.
using UnityEngine;

public class DynamicText : MonoBehaviour
{
    [SerializeField] string textValue = "";
    public Color color = Color.white;

    public string text { get { return textValue; } }
    public void SetText(string text) { textValue = text; }
}
