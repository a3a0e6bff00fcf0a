// Stand-in for Medvedya's Sprite Deformer Tools, which no registry serves: the component holds the
// sprite that it deforms; the deforming is drawing, the device's part.
using UnityEngine;

namespace Medvedya.SpriteDeformerTools
{
    public class SpriteDeformerAnimation : MonoBehaviour
    {
        public Sprite sprite;
    }
}
