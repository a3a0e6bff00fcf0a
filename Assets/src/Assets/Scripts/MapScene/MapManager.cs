/*
 * Exposes the live map through a static Instance set in Awake, and shows error text at a world
 * position.
 */
using NewMapScene;
using TMPro;
using UnityEngine;

namespace Assets.Scripts.MapScene
{
    /// <summary>
    /// The map scene's root; Instance is null outside the map.
    /// </summary>
    public class MapManager : MonoBehaviour
    {
        public static MapManager Instance { get; private set; }

        public NewMapContent NewMapContent;
        public TextMeshPro ErrorMessageText;

        private void Awake()
        {
            Instance = this;
        }

        public void ShowErrorMessageAtPosition(string text, Vector3 position)
        {
            ErrorMessageText.text = text;
            ErrorMessageText.transform.position = position;
            // Text and position are set before the object is activated, so the message appears
            // already updated.
            ErrorMessageText.gameObject.SetActive(true);
        }
    }
}
