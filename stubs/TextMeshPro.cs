// Stand-in for TextMesh Pro's TextMeshPro component, which no registry serves: it holds the text
// and the look that the game scripts set; drawing it is the device's.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : Behaviour
    {
        public string text;
        public float fontSize = 36;
        public float fontSizeMax = 72;
        public Color color = Color.white;
        public int sortingLayerID;
        public int sortingOrder;

        public void SetText(string sourceText) { text = sourceText; }
    }
}
