// Stand-in for TextMesh Pro: a text component that holds its text and colour; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public abstract class TMP_Text : MonoBehaviour
    {
        [SerializeField] string textValue = "";
        [SerializeField] Color colorValue = Color.white;

        public string text { get { return textValue; } set { textValue = value; } }
        public Color color { get { return colorValue; } set { colorValue = value; } }
    }

    public class TextMeshPro : TMP_Text { }
}
